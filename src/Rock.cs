/*
 * Ends a run on a collision. It plays the crash sound, swaps the current bird's sprite to the fall
 * image and clears GameStart. It then turns Distance into fish currency saved to PlayerPrefs,
 * spawns the game-over panel and switches the music.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]

public class Rock : Data
{

	void OnCollisionEnter ()
	{
		// An existing GameOverLayout clone means the run has already ended, so later collisions do
		// nothing.
		if(GameObject.Find("GameOverLayout(Clone)")==null){
			//加入admob檢查
			if(StoreAdmob==0) GameObject.Find("FrontCamera").GetComponent<AdmobScript>().enabled=true;

			AudioManager music = GameObject.Find ("Music").GetComponent<AudioManager> ();
			audioClip = Resources.Load<AudioClip> ("Sound/S005");
			music.Play (audioClip, trans);//撞擊音效
			GameObject.Find ("bird"+BirdValue).GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> (BirdCatIcon + "Stop2"), new Rect (0, 0, 256, 256), Vector2.zero, 50);//墜落圖片
			GameObject.Find ("bird"+BirdValue).transform.localScale=new Vector3 (0.55f, 3, 0);
			GameStart = false;//結束遊戲
			// The reward is ten per unit of distance: a Distance of 37 awards 370, and the text
			// shows 370.
			Distance*=10;//魚乾

			// Only the stored prefs value is written here, and DataGameMoney itself is left
			// unchanged.
			PlayerPrefs.SetInt("DataGameMoney",DataGameMoney+Distance);//魚乾記錄

			Instantiate (Resources.Load ("ComponentPackage/GameOverLayout"), new Vector3 (0, 10, -7), new Quaternion ());//失敗框框
			GameObject.Find ("FrontCamera").GetComponent<GameOverMove> ().enabled = true;//開啟動畫
			GameObject.Find ("GameOverText").GetComponent<TextMesh> ().text = "挑戰失敗!!\n獲得黃金魚:"+Distance;//遊戲結束字串

			GameObject.Find ("Music").GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("Sound/GameOverSound");//變換音樂
			// Turning the source off and back on is used to start the newly assigned clip.
			GameObject.Find ("Music").GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("Music").GetComponent<AudioSource> ().enabled = true;//啟動音樂
		}
	}
}
