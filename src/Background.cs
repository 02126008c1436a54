/*
 * Scrolls three background strips upward and, each time a strip wraps back to the bottom, rebuilds
 * its obstacles: a fish and two rocks, plus bombs and random pickups on levels 21 to 50. Each
 * frame it also sways the rocks and fish sideways on levels above 10, and checks whether the
 * current level's boss should appear; if so it slows the scroll to a stop before creating the boss
 * and sliding it in. A one-second timer counts down the slow-time pickup. Speed, GameStart,
 * DataEventSelectValue, Distance, BombValue and the buff counters come from Data, and the other
 * scripts here also read or write them.
 */
using UnityEngine;
using System.IO;

public class Background : Data {

	private int RaftTime = 0;
	private float RaftSpeed = 0;
	private int BuffNumber = 0;
	private int BuffTimeNumber = 0;
	private int BossMove = 0;

	/// <summary>
	/// The strip objects are looked up by the names in ImageStr. Index i of ImageGO, Rock135,
	/// Rock246, Create135, Create246, Create123 and FishStr all describe the same strip; for
	/// example, strip 1 (Image002) owns rock3, rock4 and Fish2.
	/// </summary>
	private GameObject[] ImageGO = new GameObject[3];
	private string[] ImageStr = new string[]{"Image001","Image002","Image003"};

	private string[] Rock135 = new string[]{"rock1","rock3","rock5"};
	private string[] Rock246 = new string[]{"rock2","rock4","rock6"};
	private int[] Create135 = new int[]{1,3,5};
	private int[] Create246 = new int[]{2,4,6};
	private int[] Create123 = new int[]{1,2,3};
	/// <summary>
	/// Slot k holds rock k+1. Create overwrites the slot with the new object each time a strip is
	/// rebuilt, so the sway loop always moves the current rocks. FishGO works the same way.
	/// </summary>
	private GameObject[] RockGO = new GameObject[6];
	private string[] RockStr = new string[]{"rock1","rock2","rock3","rock4","rock5","rock6"};

	private GameObject[] FishGO = new GameObject[3];
	private string[] FishStr = new string[]{"Fish1","Fish2","Fish3"};

	// Use this for initialization
	void Start () {
		for (int i = 0; i < 3; i++) {
			ImageGO[i] = GameObject.Find(ImageStr[i]);
		}
		for (int j = 0; j < 6; j++) {
			RockGO[j] = GameObject.Find(RockStr[j]);
		}
		for (int n = 0; n < 3; n++) {
			FishGO[n] = GameObject.Find(FishStr[n]);
		}
		// Counts the slow-time pickup down once per second, starting one second after the scene
		// starts.
		InvokeRepeating ("SlowTimeTime", 1, 1);
	}


	void Update () {
		if (GameStart == true) {

			//ImageMove
			for (int i = 0; i < 3; i++) {
				// Once a strip reaches the top threshold, which is 95 less one frame's step, it is
				// sent back to -188 and refilled.
				if (ImageGO [i].transform.localPosition.y >= 95 - Speed) {
					ImageGO[i].transform.localPosition = new Vector3 (0, -188, 0);
					// The strip's old rocks and fish are destroyed before Create makes new ones
					// with the same names. For i = 1, rock3, rock4 and Fish2 are removed and
					// Create("Image002", 3, 4, 2) replaces them.
					Destroy (GameObject.Find (Rock135 [i]));
					Destroy (GameObject.Find (Rock246 [i]));
					Destroy (GameObject.Find (FishStr[i]));
					Create (ImageStr [i], Create135 [i], Create246 [i], Create123 [i]);

					//生成怪
					if(DataEventSelectValue>20 && DataEventSelectValue<=30){
						// Levels 21-30, 31-40 and 41-50 drop one, two and three bombs on the
						// refilled strip. Each also gets a 1-in-5 chance of a buff and a 1-in-7
						// chance of a slow-time pickup. Other levels get none.
						CreateBomb(i,1);CreateBuff(i,6);CreateBuffTime(i,8);
					}else if(DataEventSelectValue>30 && DataEventSelectValue<=40){
						CreateBomb(i,2);CreateBuff(i,6);CreateBuffTime(i,8);
					}else if(DataEventSelectValue>40 && DataEventSelectValue<=50){
						CreateBomb(i,3);CreateBuff(i,6);CreateBuffTime(i,8);
					}
				}
				// Runs after any reset, so a refilled strip already moves on the frame it is
				// rebuilt.
				ImageGO [i].transform.Translate (0, Speed, 0);
			}
		

			//Raft Speed
			if(DataEventSelectValue>10){
				// Sway cycle on levels above 10: while RaftTime is 0-60 the rocks and fish move
				// +0.01 per frame, and while it is 61-120 they move -0.01. At 121 the counter
				// resets, but the previous -0.01 is still applied on that frame.
				if(RaftTime<=60){
					RaftSpeed=0.01f;
				}else if(RaftTime<=120){
					RaftSpeed=-0.01f;
				}else if(RaftTime>120){
					RaftTime=0;
				}
				for (int j = 0; j < 6; j++) {
					// A slot may refer to a destroyed object. Unity's == null is true for
					// destroyed objects, so those are skipped.
					if(RockGO[j]!=null){
						RockGO[j].transform.Translate (RaftSpeed, 0, 0);
					}
				}
				for (int n = 0; n < 3; n++) {
					if(FishGO[n]!=null){
						FishGO[n].transform.Translate (RaftSpeed, 0, 0);
					}
				}
				RaftTime++;
			}

			// Checked every frame while the game runs; it does nothing unless the boss conditions
			// hold.
			CreateBoss ();
		}
	}

	void CreateBoss(){
		// A boss belongs to levels 1, 10, 20, 30, 40 and 50. It starts only when Distance equals
		// that level's trigger value (2, 29, 49, 69, 89 or 119) and no boss has played yet. The
		// sequence below then advances one frame at a time while those conditions stay true.
		if ((Distance == 2 && DataEventSelectValue == 1 && !BossPlay) ||
		    (Distance == 29 && DataEventSelectValue == 10 && !BossPlay) ||
		    (Distance == 49 && DataEventSelectValue == 20 && !BossPlay) ||
		    (Distance == 69 && DataEventSelectValue == 30 && !BossPlay) ||
		    (Distance == 89 && DataEventSelectValue == 40 && !BossPlay) ||
		    (Distance == 119 && DataEventSelectValue == 50 && !BossPlay)) {
			// DPS becomes the boss's bombs per volley, DPSN the number of volleys before it is
			// forced to leave, and BBS the speed of its bombs. For example, level 10 gives 2
			// bombs, 10 volleys and speed 0.12.
			int DPS = 0, DPSN = 0;
			float BBS = 0;
			switch (DataEventSelectValue) {//關卡
			case 1:
				DPS = 1;DPSN = 3;BBS = 0.1f;
				break;
			case 10:
				DPS = 2;DPSN = 10;BBS = 0.5f - 0.38f;
				break;
			case 20:
				DPS = 3;DPSN = 12;BBS = 0.5f - 0.36f;
				break;
			case 30:
				DPS = 4;DPSN = 14;BBS = 0.5f - 0.34f;
				break;
			case 40:
				DPS = 5;DPSN = 16;BBS = 0.5f - 0.32f;
				break;
			case 50:
				DPS = 6;DPSN = 20;BBS = 0.5f - 0.30f;
				break;
			}

			// An active slow-time pickup is cancelled so SlowTimeTime will not add its speed back
			// later, and the slowdown restarts from 0.05.
			if(BuffTimeValue>0){
				BuffTimeValue = 0;
				BuffTimeSwitch = false;
				Speed=0.05f;
			}
			// Speed drops 0.001 per frame. Float steps rarely land exactly on 0, so a value that
			// goes below zero is clamped to 0 on the next frame, which the Speed == 0 test needs.
			if(Speed>0){
				Speed=Speed-0.001f;
			}else if(Speed<0){
				Speed=0;
			}

			if(Speed==0){
				// The boss is created once, far to the left and stretched (x -25.5, scale 20 by
				// 100).
				if(GameObject.Find("Boss")==null){
					GameObject Boss = new GameObject ("Boss");
					Boss.transform.parent = GameObject.Find ("MainBackground").transform;
					Boss.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("BossStop1"), new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f), 100f);
					Boss.transform.localPosition = new Vector3(-25.5f, -15, -3f);
					Boss.transform.localRotation = new Quaternion(0, 0, 0, 0);
					Boss.transform.localScale = new Vector3(20, 100, 1);
				}else{
					// Over 100 frames the boss slides and shrinks. Its x goes from -25.5 to -25.5
					// + 100 × 0.232 = -2.3, its y from -15 to -38, and its scale to 2 by 10.
					if(BossMove<100){
						GameObject.Find("Boss").transform.localPosition = new Vector3(GameObject.Find("Boss").transform.localPosition.x+0.232f,GameObject.Find("Boss").transform.localPosition.y-0.23f,-3);
						GameObject.Find("Boss").transform.localScale = new Vector3(GameObject.Find("Boss").transform.localScale.x-0.18f,GameObject.Find("Boss").transform.localScale.y-0.9f,1);
						BossMove++;
					}else if(BossMove==100){
						GameObject.Find("Boss").AddComponent<BossScripte>().BossIcon="Boss";
						GameObject.Find("Boss").GetComponent<BossScripte>().DPSValue=DPS;
						GameObject.Find("Boss").GetComponent<BossScripte>().DPSNumber=DPSN;
						GameObject.Find("Boss").GetComponent<BossScripte>().BossBombSpeed=BBS;
						BossPlay=true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds strip s. i1 and i2 are the rock numbers and f1 is the fish number; each is 1-based
	/// and is used in the object's name and, minus 1, as its slot in RockGO or FishGO.
	/// </summary>
	void Create(string s,int i1,int i2,int f1){
		float p1 = 0, p2 = 0, p3 = 0;
		// The int Random.Range excludes its upper bound, so rand is 1 to 6. Each case sets the x
		// of the first rock (p1), the second rock (p2) and the fish (p3); case 1, for example,
		// gives -2.5, -14 and -4.
		int rand = Random.Range (1, 7);
		switch(rand){//防止障礙物生成在一起
		case 1:p1=-5+2.5f;p2=-11-3;p3=-7.5f+3.5f;
			break;
		case 2:p1=-4+3.0f;p2=-10-2.5f;p3=-2.5f;
			break;
		case 3:p1=-3+3.5f;p2=-9-2.0f;p3=-1f;
			break;
		case 4:p1=-2+4.0f;p2=-8-1.5f;p3=0.5f;
			break;
		case 5:p1=-1+4.5f;p2=-7-1.0f;p3=2f;
			break;
		case 6:p1=4.5f;p2=-7f;p3=3f;
			break;
		}

		// The fish gets a kinematic body without gravity, a box collider, and its number through
		// FishScript.
		FishGO[f1-1] = new GameObject ("Fish" + f1);
		FishGO [f1-1].transform.parent = GameObject.Find (s).transform;
		FishGO [f1-1].AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("GoldFish"),new Rect (0f, 0f, 128, 128), new Vector2 (0f, 0f), 100f);
		FishGO [f1-1].transform.localPosition = new Vector3(p3, 0.3f, -1f);
		FishGO [f1-1].transform.localRotation = new Quaternion(0, 0, 0, 0);
		FishGO [f1-1].transform.localScale = new Vector3(0.8f, 1f, 1);
		FishGO [f1-1].AddComponent<FishScript>().FishValue=f1;
		FishGO [f1-1].AddComponent<Rigidbody> ().isKinematic = true;
		FishGO [f1-1].GetComponent<Rigidbody>().useGravity = false;
		FishGO [f1-1].AddComponent<BoxCollider> ().center = new Vector3 (0.6f, 0.7f, 0f);
		FishGO [f1-1].GetComponent<BoxCollider> ().size = new Vector3 (1.2f, 0.7f, 1);

		// RockValue rises by one for each rock made, so two per call.
		RockValue++;
		RockGO [i1-1] = new GameObject ("rock" + i1);
		RockGO [i1-1].transform.parent = GameObject.Find (s).transform;
		// Each rock uses the 512 × 80 RockImage at 110 pixels per unit with a bottom-left pivot,
		// plus a Rock component, a kinematic body and a default box collider.
		RockGO [i1-1].AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("RockImage"),new Rect (0f, 0f, 512, 80), new Vector2 (0f, 0f),110f);
		RockGO [i1-1].transform.localPosition = new Vector3(p1, 0-0f, -0.5f);
		RockGO [i1-1].transform.localRotation = new Quaternion(0, 0, 0, 0);
		RockGO [i1-1].transform.localScale = new Vector3(2, 2.6f, 3);
		RockGO [i1-1].AddComponent<Rock>();
		RockGO [i1-1].AddComponent<Rigidbody> ().isKinematic = true;
		RockGO [i1-1].GetComponent<Rigidbody>().useGravity = false;
		RockGO [i1-1].AddComponent<BoxCollider> ();

		RockValue++;
		RockGO [i2-1] = new GameObject ("rock" + i2);
		RockGO [i2-1].transform.parent = GameObject.Find (s).transform;
		RockGO [i2-1].AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("RockImage"),new Rect (0f, 0f, 512, 80), new Vector2 (0f, 0f),110f);
		RockGO [i2-1].transform.localPosition = new Vector3(p2, 0-0f, -0.5f);
		RockGO [i2-1].transform.localRotation = new Quaternion(0, 0, 0, 0);
		RockGO [i2-1].transform.localScale = new Vector3(2, 2.6f, 3);
		RockGO [i2-1].AddComponent<Rock>();
		RockGO [i2-1].AddComponent<Rigidbody> ().isKinematic = true;
		RockGO [i2-1].GetComponent<Rigidbody>().useGravity = false;
		RockGO [i2-1].AddComponent<BoxCollider> ();
	}

	/// <summary>
	/// Adds j bombs to strip i at random x from -5.3 to 3.7. Each bomb is named Bomb plus the
	/// current BombValue and gets that same number as BombNumber, which BombScript uses to find its
	/// object by name. BombValue must only grow to keep the names unique.
	/// </summary>
	void CreateBomb(int i,int j){
		for (int n = 0; n < j; n++) {
			GameObject Bomb = new GameObject ("Bomb" + BombValue);
			// Parented to the strip, so the bomb scrolls with it on top of its own movement.
			Bomb.transform.parent = ImageGO[i].transform;
			Bomb.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("Bomb"),new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f), 100f);
			Bomb.transform.localPosition = new Vector3 (Random.Range (-5.3f, 3.7f), 0, -2);
			Bomb.transform.localRotation = new Quaternion(0, 0, 0, 0);
			Bomb.AddComponent<BombScript>().BombNumber=BombValue;
			Bomb.transform.localScale = new Vector3 (1.8f, 2, 1);
			Bomb.AddComponent<SphereCollider> ().center = new Vector3 (0.45f, 0.65f, 1);
			Bomb.GetComponent<SphereCollider> ().radius = 0.32f;
			BombValue++;
		}
	}

	void CreateBuff(int i,int j){
		// With the int overload the result is 1 to j - 1, so j = 6 gives a 1-in-5 chance.
		int CreateByte = Random.Range (1, j);
		if (CreateByte == 1) {
			GameObject Buff = new GameObject ("Buff" + BuffNumber);//right 3.9
			Buff.transform.parent = ImageGO[i].transform;
			Buff.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("Buff"),new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f), 100f);
			// Random height of 3 to 15 inside the strip; the float overload is used because 3f is
			// a float.
			Buff.transform.localPosition = new Vector3 (Random.Range (-4.9f, 3.9f), Random.Range (3f, 15), -1);
			Buff.transform.localRotation = new Quaternion(0, 0, 0, 0);
			Buff.transform.localScale = new Vector3 (0.5f, 0.6f, 1);
			Buff.AddComponent<BoxCollider> ().center = new Vector3 (1, 1.28f, 0);
			Buff.GetComponent<BoxCollider> ().size = new Vector3 (2, 2.5f, 1);
			// The pickup receives its number and its strip's name. BuffNumber keeps counting so
			// names stay unique.
			Buff.AddComponent<Buff>().BuffNumber=BuffNumber;
			Buff.GetComponent<Buff>().BuffParentName=ImageStr[i];
			BuffNumber++;
		}
	}

	void CreateBuffTime(int i,int j){
		// Same rule as CreateBuff: j = 8 yields 1 to 7, a 1-in-7 chance.
		int CreateByte=Random.Range(1,j);
		if (CreateByte == 1) {
			GameObject BuffTime = new GameObject ("BuffTime" + BuffTimeNumber);//right 3.9
			BuffTime.transform.parent = ImageGO[i].transform;
			BuffTime.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("Slow"),new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f), 100f);
			BuffTime.transform.localPosition = new Vector3 (Random.Range (-4.9f, 3.9f), Random.Range (3f, 15), -1);
			BuffTime.transform.localRotation = new Quaternion(0, 0, 0, 0);
			BuffTime.transform.localScale = new Vector3 (0.5f, 0.6f, 1);
			BuffTime.AddComponent<BoxCollider> ().center = new Vector3 (1, 1.28f, 0);
			BuffTime.GetComponent<BoxCollider> ().size = new Vector3 (2, 2.5f, 1);
			BuffTime.AddComponent<BuffTime>().BuffTimeNumber=BuffTimeNumber;
			BuffTime.GetComponent<BuffTime>().BuffTimeParentName=ImageStr[i];
			BuffTimeNumber++;
		}
	}

	void SlowTimeTime(){
		// Runs every second and counts the slow-time pickup down. Once it reaches 0 with
		// BuffTimeSwitch set, it adds 0.03 to Speed a single time and clears the switch.
		if (BuffTimeValue > 0) {
			BuffTimeValue--;
		} else if (BuffTimeSwitch) {
			Speed=Speed+0.03f;
			BuffTimeSwitch=false;
		}
	}
}
