/*
 * Keeps the player character's sprite, its position and the HUD texts in step with Data each
 * frame, and flips its flying sprite on a timer. It ends the level with a win once Distance
 * reaches the level's target.
 */
using UnityEngine;

public class BridScript : Data {

	/// <summary>
	/// Holds the x from the last running frame so the character stays put after the game stops.
	/// </summary>
	private float LastFlyPosition;

	// Use this for initialization
	void Start () {
		// The flap interval is 0.015 / Speed, read once at start; a Speed of 0.05 gives one sprite
		// swap every 0.3 seconds.
		InvokeRepeating ("RunUp",0.015f/Speed,0.015f/Speed);
	}
	
	// Update is called once per frame
	void Update () {
		GameObject.Find ("bird" + BirdValue).transform.localRotation = new Quaternion (0, 0, 0, 0);
		if (GameStart == true) {
			GameObject.Find("PlaneUpGoldFishText").GetComponent<TextMesh>().text=Distance.ToString()+" / "+DataEventvictory[DataEventSelectValue];
			GameObject.Find("PlaneUpBuffText").GetComponent<TextMesh>().text=BuffValue.ToString();
			GameObject.Find("PlaneUpBuffTimeText").GetComponent<TextMesh>().text=BuffTimeValue.ToString();
			GameObject.Find("PlaneUpSpeedText").GetComponent<TextMesh>().text="Speed :  "+(Speed*100).ToString();
			GameObject.Find ("bird" + BirdValue).transform.localPosition = new Vector3 (FlyPosition, 32, -1);
			LastFlyPosition=FlyPosition;
		}else{
			GameObject.Find ("bird" + BirdValue).transform.localPosition = new Vector3 (LastFlyPosition, 32, -1);
		}
		// The GameOverLayout(Clone) check stops this from running again once the layout exists.
		if (Distance >= DataEventvictory[DataEventSelectValue] && GameObject.Find ("GameOverLayout(Clone)") == null) {
			if(StoreAdmob==0){
				GameObject.Find("FrontCamera").GetComponent<AdmobScript>().enabled=true;
			}
			// Marks the level as state 2 and saves every DataEvent entry from index 1; index 0 is
			// not written.
			DataEvent[DataEventSelectValue]=2;
			// Winning pays 1000 times Distance; for example, 30 adds 30000 to the saved money.
			Distance = Distance * 1000;
			PlayerPrefs.SetInt ("DataGameMoney", DataGameMoney + Distance);
			for(int i=1;i<DataEvent.Length;i++){
				PlayerPrefs.SetInt ("DataEvent" + i, DataEvent [i]);
			}
			GameStart = false;
			GameObject.Find ("bird" + BirdValue).GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BirdCatIcon+"Stop1"), new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f),50f);
			GameObject.Find("bird"+BirdValue).transform.localScale=new Vector3(0.55f,3,0);
			Instantiate (Resources.Load ("ComponentPackage/GameOverLayout"), new Vector3 (0, 10, -7), new Quaternion (0, 0, 0, 0));
			GameObject.Find ("FrontCamera").GetComponent<GameOverMove> ().enabled = true;
			GameObject.Find ("GameOverText").GetComponent<TextMesh> ().text = "恭喜過關!!\n獲得黃金魚:" + Distance;
			GameObject.Find ("Music").GetComponent<AudioSource> ().clip = (AudioClip)Resources.Load ("Sound/GameWinnerSound");
			GameObject.Find ("Music").GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("Music").GetComponent<AudioSource> ().enabled = true;
		}
	}

	void RunUp(){
		if (GameStart == true) {
			// Wings alternates, so each call shows the other of Down1 and Down2.
			if(Wings==false){
				GameObject.Find ("bird"+BirdValue).GetComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(BirdCatIcon+"Down1"),new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f),50f);
				Wings=true;
			}else{
				GameObject.Find("bird"+BirdValue).GetComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(BirdCatIcon+"Down2"),new Rect (0f, 0f, 256, 256), new Vector2 (0f, 0f),50f);
				Wings=false;
			}
		}
	}
		
}
