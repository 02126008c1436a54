/*
 * Draws the selected cat's status panel each frame from the shared Data arrays, all indexed by
 * DataShowValue: the icon, the belly and happiness bars with percentage text and colours, a
 * stamina bar, and a growth bar scaled against the cat's growth time. OnEnable must run first to
 * look up the scene objects by name. Update then only reads Data and writes transforms, sprites
 * and text.
 */
using UnityEngine;

public class MainShow : Data
{
	/// <summary>
	/// Slot i holds the object named MainStr[i], and Update depends on this order: slots 3 and 4
	/// are the bars, and slots 6 and 7 are their texts.
	/// </summary>
	GameObject[] MainGameObject=new GameObject[10];
	string[] MainStr=new string[10]{
		"BCatIcon","Background",
		"CatValueText","BellyBarColor","HappyBarColor","GrowBarColor",
		"BellyText","HappyText","GameMoneyText","PhysicalBarColor"
	};
	// The icon's name as last drawn: the sprite is made again only when it changes.
	string IconStr=string.Empty;
	// Use this for initialization
	void OnEnable ()
	{
		IconStr=string.Empty;
		for(int i=0;i<10;i++){
			MainGameObject[i]=GameObject.Find(MainStr[i]);
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if(IconStr!=DataCatVariety[DataShowValue]+"Icon"){
			IconStr=DataCatVariety[DataShowValue]+"Icon";
			MainGameObject[0].GetComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(IconStr)
			                                                                      ,new Rect(0,0,256,256),Vector2.zero,100);//貓圖片
		}

		for(int i=0;i<2;i++){
			float y=0;
			int EatValueDone=0;
			switch(i){
			case 0:
				y=42.65f;
				EatValueDone=DataCatBelly[DataShowValue];
				break;
			case 1:
				y=39.295f;
				EatValueDone=DataCatHappy[DataShowValue];
				break;
			}
			// The bar stays anchored on the left. Width is 0.042 per point and the x shift is
			// 0.026 per missing point. So 100 gives x=2 and width 4.2, while 50 gives x=0.7 and
			// width 2.1.
			MainGameObject[i+3].transform.localPosition=new Vector3(2-0.026f*(100-EatValueDone),y,-1);//飽足狀況
			MainGameObject[i+3].transform.localScale=new Vector3(0.042f*EatValueDone,20,0);
			MainGameObject[i+6].GetComponent<TextMesh>().text=EatValueDone+"%";

			Color colorNum=new Color(0,0,0,0);
			// The colour bands are green for 60 and above, yellow for 30 to 59, and red below 30.
			if(EatValueDone>=60) colorNum=new Vector4(0,1,0,1);
			else if(EatValueDone<60&&EatValueDone>=30) colorNum=new Vector4(1,1,0,1);
			else colorNum=new Vector4(1,0,0,1);
			MainGameObject[i+3].GetComponent<SpriteRenderer>().color=colorNum;//顏色轉變

			if(DataCatVariety[DataShowValue]=="Null") MainGameObject[i+6].GetComponent<TextMesh>().text=string.Empty;//標題字串
		}
		//體力條
		MainGameObject[9].transform.localPosition=new Vector3(-4.72f,30.4f+0.068f*DataCatPhysical[DataShowValue]/3f,-1);
		MainGameObject[9].transform.localScale=new Vector3(0.25f,0.5f*DataCatPhysical[DataShowValue],1);
		if(DataCatPhysical[DataShowValue]>=300) MainGameObject[9].GetComponent<SpriteRenderer>().color=Color.red;
		else MainGameObject[9].GetComponent<SpriteRenderer>().color=new Color(0,0.94f,0.64f,1);

		//成長條
		if(DataCatGrow[DataShowValue]!=0){
			int GrowTimeNum=DataGrowTime[DataShowValue];
			for(int i=0;i<DataGrowNumber.Length;i++){
				// A matching DataGrowNumber entry overrides the default growth time, and the last
				// match wins.
				if(DataCatVariety[DataShowValue]==DataGrowNumber[i]) GrowTimeNum=DataGrowTime[i];
			}
			// GrowTimeNum/100 is integer division, so growth becomes a percentage: a time of 3000
			// with growth 1500 gives 1500/30 = 50.
			MainGameObject[5].transform.localPosition=new Vector3(0.33f-(100-DataCatGrow[DataShowValue]/(GrowTimeNum/100))*0.0418f,30.72f,-1);
			MainGameObject[5].transform.localScale=new Vector3(0.068f*DataCatGrow[DataShowValue]/(GrowTimeNum/100),5.5f,0);

		}
	}
}
