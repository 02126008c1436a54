/*
 * The room's start, on Background. It reads back what BtnScript.Save, the flying game and the
 * in-app store wrote to PlayerPrefs, each key with the current Data value as its default, then
 * rebuilds the room from Data: each saved cat as BuyScript builds one, each appliance that still
 * has charges with its automatic script, and each stink as CatScript.StinkTime builds one.
 */
using UnityEngine;

public class LoadScript : Data
{
	void Start ()
	{
		DataGameMoney=PlayerPrefs.GetInt("DataGameMoney",DataGameMoney);
		DataStinkValue=PlayerPrefs.GetInt("DataStinkValue",DataStinkValue);
		StoreAdmob=PlayerPrefs.GetInt("StoreAdmob",StoreAdmob);
		for(int num=2;num<DataAutomatic.Length;num++){
			DataAutomatic[num]=PlayerPrefs.GetInt("DataAutomatic"+num,DataAutomatic[num]);
		}
		for(int t=1;t<DataCatValueMax;t++){
			DataCatVariety[t]=PlayerPrefs.GetString("DataCatVariety"+t,DataCatVariety[t]);
			DataCatBelly[t]=PlayerPrefs.GetInt("DataCatBelly"+t,DataCatBelly[t]);
			DataCatHappy[t]=PlayerPrefs.GetInt("DataCatHappy"+t,DataCatHappy[t]);
			DataCatStink[t]=PlayerPrefs.GetInt("DataCatStink"+t,DataCatStink[t]);
			DataCatGrow[t]=PlayerPrefs.GetInt("DataCatGrow"+t,DataCatGrow[t]);
			DataCatChild[t]=PlayerPrefs.GetInt("DataCatChild"+t,DataCatChild[t]);
			DataCatPhysical[t]=PlayerPrefs.GetInt("DataCatPhysical"+t,DataCatPhysical[t]);
			DataCatDead[t]=PlayerPrefs.GetInt("DataCatDead"+t,DataCatDead[t]);
			DataCatflee[t]=PlayerPrefs.GetInt("DataCatflee"+t,DataCatflee[t]);
			if(DataCatVariety[t]!=string.Empty) Cat(t);
		}
		for(int num=1;num<DataEvent.Length;num++){
			DataEvent[num]=PlayerPrefs.GetInt("DataEvent"+num,DataEvent[num]);
		}
		Appliance<AutoFoodScript>(2);
		Appliance<AutoPlayScript>(3);
		Appliance<AutoSandScript>(6);
		for(int i=1;i<DataStinkNumber.Length;i++){
			DataStinkNumber[i]=PlayerPrefs.GetString("DataStinkNumber"+i,DataStinkNumber[i]);
			if(DataStinkNumber[i]!=string.Empty) Stink(i);
		}
	}

	void Cat (int t)
	{
		int v=System.Array.IndexOf(DataGrowNumber,DataCatVariety[t]);
		GameObject CatGO=new GameObject(DataCatVariety[t]+t);
		CatGO.transform.parent=transform;
		CatGO.AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(DataIconNumber[v]+"Stop1"),new Rect(0,0,256,256),Vector2.zero,100);
		CatGO.transform.localPosition=new Vector3(0,0,-2);
		CatGO.transform.localScale=DataCatSize[v];
		CatScript Cat=CatGO.AddComponent<CatScript>();
		Cat.CatComponent=CatGO.name;
		Cat.CatVariety=DataCatVariety[t];
		Cat.CatName=DataCatName[v];
		Cat.CatNumber=t;
		Cat.CatIcon=DataIconNumber[v];
		CatGO.AddComponent<BoxCollider>().size=new Vector3(1.2f,1.2f,0);
	}

	void Appliance<T> (int num) where T : Component, new()
	{
		if(DataAutomatic[num]<=0) return;
		GameObject AutoGO=new GameObject(AutomaticStr[num]);
		AutoGO.transform.parent=transform;
		AutoGO.AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>(AutomaticStr[num]+"Icon"),new Rect(0,0,256,256),Vector2.zero,100);
		AutoGO.transform.localPosition=new Vector3(AutomaticPX[num],AutomaticPY[num],-1);
		AutoGO.transform.localScale=new Vector3(AutomaticSP[num],AutomaticSY[num],0);
		AutoGO.AddComponent<T>();
	}

	void Stink (int i)
	{
		GameObject StinkGO=new GameObject(DataStinkNumber[i]);
		StinkGO.transform.parent=transform;
		StinkGO.AddComponent<SpriteRenderer>().sprite=Sprite.Create(Resources.Load<Texture2D>("StinkIcon"),new Rect(0,0,256,256),Vector2.zero,100);
		StinkGO.transform.localPosition=new Vector3(0,0,-1);
		StinkGO.transform.localScale=new Vector3(0.4f,2,1);
		StinkGO.AddComponent<StinkScript>().StinkComponent=DataStinkNumber[i];
		StinkGO.GetComponent<StinkScript>().StinkNumber=i;
		StinkGO.AddComponent<BoxCollider>().size=new Vector3(2,2,0);
	}
}
