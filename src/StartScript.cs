/*
 * Starts a run when this object is released with a stage selected. It removes earlier bird objects
 * and the start screen, resets the run state in Data, and builds a new bird under MainBackground
 * with a sprite, physics, a collider and BridScript. BirdCatIcon can lower Speed or add a buff
 * child, and the background tiles are spaced by the chosen Speed.
 */
using UnityEngine;

public class StartScript : Data
{
	void OnMouseUp ()
	{
			if(DataEventSelectValue>0){
				//移除物件
				Destroy(GameObject.Find("bird1"));
				Destroy(GameObject.Find("bird2"));
				Destroy(GameObject.Find("bird3"));
				Destroy(GameObject.Find("bird4"));
				Destroy(GameObject.Find("bird5"));
				Destroy(GameObject.Find("bird6"));
				Destroy(GameObject.Find("Sound: S005"));
				Destroy(GameObject.Find("Admob"));

				Distance=0;
				GameStart=true;
				Bomb=false;
				GameObject.Find("StartLayout").transform.localPosition=new Vector3(0,0,-10);//離開開始畫面
				Startbird();
				Destroy(GameObject.Find("StartLayout"));//移除開始畫面的場景
			}
	}
	void Startbird(){	
		// Incrementing first gives each run's bird a new name, and Rock uses BirdValue to find the
		// current bird by that name.
		BirdValue++;//更新小鳥值
		BuffValue=0;//buff初始化
		FlyPosition=0;//小鳥飛行
		BossPlay=false;
		//--------------------------new小鳥物件
		GameObject bird=new GameObject("bird"+BirdValue);//設為背景物件
		bird.transform.parent=GameObject.Find("MainBackground").transform;
		// Each lookup by name finds the object just created, because no other object uses the new
		// name yet.
		GameObject.Find("bird"+BirdValue).AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(BirdCatIcon+"Down1"),new Rect(0,0,256,256), Vector2.zero,50);//小貓圖片
		GameObject.Find("bird"+BirdValue).transform.localPosition=new Vector3(-0.6f,32,-1);
		GameObject.Find("bird"+BirdValue).transform.localRotation=new Quaternion();
		GameObject.Find("bird"+BirdValue).transform.localScale=new Vector3(0.5f,3,1);
		GameObject.Find("bird"+BirdValue).AddComponent<BridScript>();//小鳥Script
		GameObject.Find("bird"+BirdValue).AddComponent<Rigidbody>();//小鳥質量
		GameObject.Find("bird"+BirdValue).AddComponent<BoxCollider>().center=new Vector3(2.55f,2.5f,0);
		GameObject.Find("bird"+BirdValue).GetComponent<BoxCollider>().size=new Vector3(1.7f,2.8f,1);
		// This lowers the Speed that StartGUI set from the selected stage.
		if(BirdCatIcon=="Cat10"){//變種加速
			Speed-=0.01f;
		}
		if(BirdCatIcon=="Cat13"){//black
			// Cat13 starts with BuffValue 10 and a half-transparent Buff sprite parented to the
			// bird, driven by BuffScript.
			BuffValue=10;
			GameObject Buff=new GameObject("Buff");
			Buff.transform.parent=GameObject.Find("bird"+BirdValue).transform;
			Buff.AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>("Buff"),new Rect(0,0,256,256), Vector2.zero,100);
			Buff.transform.localPosition=new Vector3(1.25f,1,-1);
			Buff.transform.localRotation=new Quaternion();
			Buff.transform.localScale=new Vector3(1,1,1);
			Buff.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
			Buff.AddComponent<BuffScript>().enabled=true;
		}
		for(int i=0;i<3;i++){
			// Tile i is placed at y = -(95-Speed)*i. With Speed 5 this gives 0, -90 and -180, so
			// the three tiles are stacked 95-Speed apart.
			GameObject.Find("Image00"+(i+1)).transform.localPosition=new Vector3(0,95-Speed-(95-Speed)*(i+1),0);//背景調整
		}
	}
}
