/*
 * Moves a bomb upward each frame and removes it five seconds after it appears. On a hit it either
 * ends the run or, when a buff is available, uses one up and sends the bomb back.
 */
using UnityEngine;

public class BombScript : Data {

	public int BombNumber;

	private GameObject BombGO;

	public float BombSpeed=0.15f;
	
	// Use this for initialization
	void Start () {
		Invoke ("BombTime",5);
		// Finds its own object by the name that Background or BossScripte built from BombNumber.
		BombGO = GameObject.Find ("Bomb" + BombNumber);
	}
	
	// Update is called once per frame
	void Update () {
		if (GameStart == true) {
			BombGO.transform.Translate(0,BombSpeed,0);
		}
	}

	/// <summary>
	/// Skipped while the game is stopped, which leaves the bomb in place.
	/// </summary>
	void BombTime(){
		if (GameStart == true) {
			Destroy (BombGO);
		}
	}

	void OnCollisionEnter(){
		// GameOverLayout(Clone) is the name Instantiate gives the game-over layout, so if it
		// exists the run has already ended.
		if (GameObject.Find ("GameOverLayout(Clone)") == null && BuffValue == 0) {
			if(StoreAdmob==0){
				GameObject.Find("FrontCamera").GetComponent<AdmobScript>().enabled=true;
			}
			AudioManager am1=GameObject.Find("Music").GetComponent<AudioManager>();
			Data.audioClip=Resources.Load<AudioClip>("Sound/S005");
			am1.Play(Data.audioClip,Data.trans);

			GameObject.Find ("bird" + BirdValue).GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BirdCatIcon+"Stop2"), new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f),50f);
			GameObject.Find ("bird" + BirdValue).transform.localScale = new Vector3 (0.55f, 3, 0);
			GameStart = false;
			// Ten times Distance is added to the saved DataGameMoney; for example, a Distance of
			// 37 adds 370.
			Distance = Distance * 10;
			PlayerPrefs.SetInt ("DataGameMoney", DataGameMoney + Distance);
			
			Instantiate (Resources.Load ("ComponentPackage/GameOverLayout"), new Vector3 (0, 10, -7), new Quaternion (0, 0, 0, 0));
			GameObject.Find ("FrontCamera").GetComponent<GameOverMove> ().enabled = true;
			GameObject.Find ("GameOverText").GetComponent<TextMesh> ().text = "挑戰失敗!!\n獲得黃金魚:" + Distance;
			
			GameObject.Find ("Music").GetComponent<AudioSource> ().clip = (AudioClip)Resources.Load ("Sound/GameOverSound");
			GameObject.Find ("Music").GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("Music").GetComponent<AudioSource> ().enabled = true;
		} else {
			AudioManager am1=GameObject.Find("Music").GetComponent<AudioManager>();
			Data.audioClip=Resources.Load<AudioClip>("Sound/S008");
			am1.Play(Data.audioClip,Data.trans);

			// Otherwise the collider is switched off so this bomb cannot hit again, the bomb
			// reverses at -0.2 per frame, and one buff is spent.
			BombGO.GetComponent<SphereCollider>().enabled=false;
			BombSpeed=-0.2f;
			BuffValue--;
		}
	}

}
