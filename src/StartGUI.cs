/*
 * Draws the stage-select screen with immediate-mode GUI in a 480×800 virtual layout, with five
 * pages of ten stages each. DataEvent holds each stage's state: 0 cannot be picked, 1 is open and
 * 2 is cleared. Picking an open stage stores its number in DataEventSelectValue and its speed in
 * Speed, both of which StartScript uses to begin a run.
 */
using UnityEngine;

public class StartGUI : Data
{
	public GUISkin GUIBackPack;
	int EventLevel=1,EL;
	int SelectI,SelectJ;
	// Use this for initialization
	void Start (){
		if(StoreAdmob>=1) GameObject.Find("Admob").GetComponent<AdmobScript>().enabled=false;
	}
	
	void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity
		                            , new Vector3 (Screen.width / 480f, Screen.height / 800f, 1f));
		
		GUI.skin = GUIBackPack;	

		// Every frame, each cleared stage opens the next one. The loop reads up to DataEvent[50].
		for(int i=1;i<50;i++){
			if(DataEvent[i]==2&&DataEvent[i+1]!=2){//解鎖一關卡
				DataEvent[i+1]=1;
			}
		}

//關卡頁面往上下一關
		if(GUI.Button(new Rect (70, 375, 90,50), Resources.Load<Texture2D>("LeftIcon"))){
			if(EventLevel>1){
				// Changing page clears the selection, so the marker stops showing at a grid
				// position on the new page.
				DataEventSelectValue=0;
				EventLevel--;
			}
		}
		if(GUI.Button(new Rect (322, 375, 90,50), Resources.Load<Texture2D>("RightIcon"))){
			if(EventLevel<5){
			DataEventSelectValue=0;
				EventLevel++;
			}
		}

		if(DataEventSelectValue>0){
			GUI.Button(new Rect (68+70*SelectI,247+60*SelectJ,64,64),Resources.Load<Texture2D>("EventSelect"));//關卡標記
		}
		// EL is the page's stage offset, ten per level.
		switch(EventLevel){
		case 1:
			EL=0;break;
		case 2:
			EL=10;break;
		case 3:
			EL=20;break;
		case 4:
			EL=30;break;
		case 5:
			EL=40;break;
		}

		for(int i=0;i<5;i++){
			for(int j=0;j<2;j++){
				if(GUI.Button(new Rect (70+70*i,250+60*j,60,60),Resources.Load<Texture2D>("GUIButton"))){//按鈕
					// Stage numbers start at 1. For example, level 2 with i=3 and j=1 gives
					// 1*5+3+1+10 = 19, which is labelled 2-9.
					if(DataEvent[j*5+i+1+EL]>=1){
						DataEventSelectValue=j*5+i+1+EL;
						SelectI=i;
						SelectJ=j;
						Speed=DataEventSpeed[DataEventSelectValue];
					}
				}
				if(DataEvent[j*5+i+1+EL]==0){//關數圖片
					GUI.Box(new Rect (77+70*i,257+60*j,46,46),string.Empty);
				}
				else{
					GUI.Label(new Rect (70+70*i,250+60*j, 60, 60),""+EventLevel+"-"+(j*5+i+1));//關數
				}
				if(DataEvent[j*5+i+1+EL]==2){//是否通關
					GUI.Button(new Rect (70+70*i,245+60*j,35,35),Resources.Load<Texture2D>("Leader"));
				}
			}
		}
		GUI.Button(new Rect (140, 192, 200,80),"Level : "+EventLevel);//關卡名
	}
}
