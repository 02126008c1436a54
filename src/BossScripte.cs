/*
 * Drives the boss after Background has slid it in. A one-second timer picks a left or right move,
 * and Update plays each move as a frame-counted cycle of walking, one bomb volley and an
 * up-and-down animation. After DPSNumber volleys the boss is only sent left until it passes x
 * -8.5. There it is destroyed and the level's scroll speed is restored.
 */
using UnityEngine;
using System.IO;

public class BossScripte : Data {

	private GameObject BossGO;
	private bool BossMove=false;
	private float BossPostionX=0;
	private float XBossPostionX;
	private int MoveValue=0;

	private int BossClear = 0;
	public int DPSValue=0;
	public int DPSNumber = 0;
	public float BossBombSpeed=0;

	private string MoveStr1=string.Empty;
	private string MoveStr2=string.Empty;
	public string BossIcon=string.Empty;
	
	// Use this for initialization
	void Start () {
		BossGO = GameObject.Find ("Boss");
		InvokeRepeating ("StartBossMove",1,1);
		XBossPostionX=BossGO.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		// StartBossMove sets BossMove every second, so it may flip the direction and sprites
		// partway through a cycle while MoveValue keeps counting.
		if (BossMove == true && GameStart==true) {

			// Walks for the first 60 frames of a cycle at a fixed y of -38; at 0.04 per frame that
			// is 2.4 units.
			if(MoveValue<60){
				XBossPostionX=XBossPostionX+BossPostionX;
				BossGO.transform.localPosition = new Vector3(XBossPostionX,-38,-3);
			}
							
			// Walking frames swap between the two sprites every ten frames.
			if(MoveValue<=10 || (MoveValue>20 && MoveValue<=30) || (MoveValue>40 && MoveValue<=50)){
				BossGO.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (MoveStr1), new Rect (0F, 0F, 256, 256), new Vector2 (0F, 0F), 100F);
			}else if((MoveValue>10 && MoveValue<=20) || (MoveValue>30 && MoveValue<=40) || (MoveValue>50)){
				BossGO.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (MoveStr2), new Rect (0F, 0F, 256, 256), new Vector2 (0F, 0F), 100F);
			}
			MoveValue++;

			// Moving past -8.5 ends the fight. The scroll returns to this level's speed from
			// DataEventSpeed, or 0.01 slower when BirdCatIcon is Cat10.
			if(BossGO.transform.localPosition.x<=-8.5){
				Destroy(BossGO);
				if(BirdCatIcon=="Cat10"){
					Speed=DataEventSpeed[DataEventSelectValue]-0.01f;
				}else{
					Speed=DataEventSpeed[DataEventSelectValue];
				}
			}
			
			// On the 60th frame the boss fires one volley: DPSValue bombs spawn at random x under
			// MainBackground, using BossBombSpeed as their speed, and BossClear counts the volley.
			if (MoveValue == 60) {
				AudioManager am2 = GameObject.Find ("Music").GetComponent<AudioManager> ();
				Data.audioClip = Resources.Load<AudioClip> ("Sound/S011");
				am2.Play (Data.audioClip, Data.trans);

				for (int i = 0; i < DPSValue; i++) {
					GameObject Bomb = new GameObject ("Bomb" + BombValue);
					Bomb.transform.parent = GameObject.Find ("MainBackground").transform;
					Bomb.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("Bomb"), new Rect (0f, 0f, 100, 100), new Vector2 (0f, 0f), 100f);
					Bomb.transform.localPosition = new Vector3 (Random.Range (-5.4f, 3f), -35, -0.5f);
					Bomb.transform.localRotation = new Quaternion (0, 0, 0, 0);
					Bomb.AddComponent<BombScript> ().BombNumber = BombValue;
					Bomb.GetComponent<BombScript> ().BombSpeed=BossBombSpeed;
					Bomb.transform.localScale = new Vector3 (2.5f, 15, 1);
					Bomb.AddComponent<SphereCollider> ().center = new Vector3 (0.5f, 0.5f, 0);
					Bomb.GetComponent<SphereCollider> ().radius = 0.32f;
					BombValue++;
				}
				BossClear++;
			}
			// Frames 61-140 show Up1, Up2, Down1 and Down2 for 20 frames each. After that the
			// cycle resets and waits for the next StartBossMove.
			if(MoveValue>60 && MoveValue<=80){
				BossGO.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BossIcon+"Up1"), new Rect (0F, 0F, 256, 256), new Vector2 (0F, 0F), 100F);
			}else if(MoveValue>80 && MoveValue<=100){
				BossGO.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BossIcon+"Up2"), new Rect (0F, 0F, 256, 256), new Vector2 (0F, 0F), 100F);
			}else if(MoveValue>100 && MoveValue<=120){
				BossGO.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BossIcon+"Down1"), new Rect (0F, 0F, 256, 256), new Vector2 (0F, 0F), 100F);
			}else if(MoveValue>120 && MoveValue<=140){
				BossGO.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BossIcon+"Down2"), new Rect (0F, 0F, 256, 256), new Vector2 (0F, 0F), 100F);
			}else if(MoveValue>140){
				MoveValue=0;
				BossPostionX=0;
				BossMove=false;
			}
		}
	}

	void StartBossMove(){
		// The int Random.Range excludes 3, giving 1 (right) or 2 (left).
		int RandomMove=Random.Range(1,3);
		// Once all volleys are done the boss only goes left. Before that, x >= 1 blocks moving
		// right and x <= -6 blocks moving left.
		if (BossClear >= DPSNumber) {
			RandomMove=2;
		} else {

			if(RandomMove==1 && BossGO.transform.localPosition.x>=1){
				RandomMove=2;
			}else if(RandomMove==2 && BossGO.transform.localPosition.x<=-6){
				RandomMove=1;
			}
		
		}
		switch (RandomMove) {
		case 1: // --M
			BossMove = true;
			BossPostionX = 0.04f;
			MoveStr1 = BossIcon+"Right1";
			MoveStr2 = BossIcon+"Right2";
			break;
		case 2: // M--
			BossMove = true;
			BossPostionX = -0.04f;
			MoveStr1 = BossIcon+"Left1";
			MoveStr2 = BossIcon+"Left2";
			break;
		}
	}

}
