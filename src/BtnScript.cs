/*
 * Opens menu panels from the main buttons and fills their labels from the shared data. Each of the
 * seven buttons spawns its panel prefab at x = -10 and sets BtnMoveValue and its DataBtnSwitch
 * entry, then enables BtnMove to slide the panel in. The sell panel gets the shown cat's name and
 * price, which are stored in SellMoney for BtnSell. The Fight button may reset the cat's stamina
 * and load the Bird scene, and it always saves the state to PlayerPrefs first.
 */
using UnityEngine;

	public class BtnScript : Data
	{
	string[] BtnStr = {"Btn1","Btn2","Btn3","Store","Exit","StorePet","StoreAppliance"};
	string[] LoadStr={"Btn1Sprite","Btn2Sprite","Btn3Sprite","StoreSprite","ExitSprite","PetStoreSprite","ApplianceStoreSprite"};
	void OnMouseUp ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		AudioManager MyAudio=GameObject.Find ("music").GetComponent<AudioManager>();
		if (Physics.Raycast (ray, out hit)) {
				// The click sound plays for any raycast hit, even one that is not a button.
				audioClip = (AudioClip)Resources.Load ("Sound/S002");
				MyAudio.Play (audioClip,trans);
			for(int num=0;num<7;num++){
					if (hit.collider.gameObject == GameObject.Find (BtnStr[num])) {
							BtnMoveValue=(byte)num;
							// Spawning at x = -10 puts the panel at the off-screen start point
							// that BtnMove slides in from.
							Instantiate (Resources.Load ("ComponentPackage/"+LoadStr[num]), new Vector3 (-10, 0, 0), new Quaternion (0, 0, 0, 0));
							DataBtnSwitch [num] = true;
							GameObject.Find ("Background").GetComponent<BtnMove> ().enabled = true;
							
					}
				}
			// These label updates come after Instantiate, so labels inside a panel that was just
			// created can be found by name.
			if (hit.collider.gameObject == GameObject.Find (BtnStr[0])){
				GameObject.Find ("Btn1FoodText").GetComponent<TextMesh> ().text =NormalNameStr[0]+NormalBuy[0].ToString();
				GameObject.Find ("Btn1FishText").GetComponent<TextMesh> ().text =NormalNameStr[1]+NormalBuy[1].ToString();
			}
			if (hit.collider.gameObject == GameObject.Find (BtnStr[1])){
				GameObject.Find ("Btn2TouchText").GetComponent<TextMesh> ().text =NormalNameStr[2]+NormalBuy[2].ToString();
				GameObject.Find ("Btn2StickText").GetComponent<TextMesh> ().text =NormalNameStr[3]+NormalBuy[3].ToString();
			}
			if (hit.collider.gameObject == GameObject.Find (BtnStr[2])) {
					string name=string.Empty;
					int sell=0;
					// The loop does not stop at a match, so the last matching DataGrowNumber entry
					// wins. With no match, the name stays empty and the price is 0.
					for (int num = 0; num < DataGrowNumber.Length; num++) {
							if (DataCatVariety [DataShowValue] == DataGrowNumber [num]) {
									name = DataCatName [num];
									sell = DataCatSell [num];
							}
					}
					// BtnSell pays out this stored value, so selling only pays the price shown
					// when panel 2 was opened.
					SellMoney = sell;
					GameObject.Find ("Btn3Text").GetComponent<TextMesh> ().text = "名稱:" + name + "\n\n售價:" + sell;
			}
			if (hit.collider.gameObject == GameObject.Find (BtnStr[5])) {
				GameObject.Find ("PetStoreCat1Text").GetComponent<TextMesh> ().text =StoreNameStr[1] +DataCatBuy[1];
				GameObject.Find ("PetStoreCat4Text").GetComponent<TextMesh> ().text =StoreNameStr[4] +DataCatBuy[4];
				GameObject.Find ("PetStoreCat7Text").GetComponent<TextMesh> ().text =StoreNameStr[5] +DataCatBuy[5];
			}
			if (hit.collider.gameObject == GameObject.Find (BtnStr[6])) {
				GameObject.Find ("ApplianceAutomaticFoodText").GetComponent<TextMesh> ().text =StoreNameStr[2] +DataCatBuy[2];
				GameObject.Find ("ApplianceAutomaticPlayText").GetComponent<TextMesh> ().text =StoreNameStr[3] +DataCatBuy[3];
				GameObject.Find ("ApplianceAutomaticSandText").GetComponent<TextMesh> ().text =StoreNameStr[6] +DataCatBuy[6];
			}
			// Fight uses panel slot 8, outside the seven-button loop above.
			if (hit.collider.gameObject == GameObject.Find ("Fight")){				
				BtnMoveValue=8;
				Instantiate (Resources.Load ("ComponentPackage/FightSprite"), new Vector3 (-10, 0, 0), new Quaternion (0, 0, 0, 0));
				DataBtnSwitch [8] = true;
				GameObject.Find ("Background").GetComponent<BtnMove> ().enabled = true;
				// The scene changes only at 300 stamina or more, and stamina is reset to 1. From 1
				// to 299, the text reports too little stamina. At 0 or below, nothing is shown.
				if(DataCatPhysical[DataShowValue]>=300){
					DataCatPhysical[DataShowValue]=1;
					DataEventSelectValue=0;
					Application.LoadLevel("Bird");
				}else if(DataCatPhysical[DataShowValue]>0){
					GameObject.Find ("FightText").GetComponent<TextMesh> ().text="貓的體力不足";
				}				
				// Saving runs on every Fight click and happens before LoadLevel takes effect at
				// the end of the frame.
				Save();					
			}
			if (hit.collider.gameObject == GameObject.Find ("ExitDefine")){				
				Application.Quit();				
			}	
		}
	}

		/// <summary>
		/// Writes the shared state to PlayerPrefs under the field name plus an index. Only the
		/// DataAutomatic entries 2, 3 and 6 are saved.
		/// </summary>
		void Save (){					
			PlayerPrefs.SetInt ("DataGameMoney",DataGameMoney);
			PlayerPrefs.SetInt ("DataStinkValue",DataStinkValue);
			PlayerPrefs.SetInt ("DataAutomatic"+6,DataAutomatic[6]);
				for (int num = 2; num < 4; num++) {
					PlayerPrefs.SetInt ("DataAutomatic" + num, DataAutomatic [num]);
				}
			// Cat slots start at 1, so slot 0, which is never written here, is not saved.
			for (int t = 1; t <DataCatValueMax; t++) {
				PlayerPrefs.SetString ("DataCatVariety" +t, DataCatVariety[t]);				
				PlayerPrefs.SetInt ("DataCatBelly" +t, DataCatBelly[t]);
				PlayerPrefs.SetInt ("DataCatHappy" +t, DataCatHappy[t]);
				PlayerPrefs.SetInt ("DataCatStink" +t, DataCatStink[t]);
				PlayerPrefs.SetInt ("DataCatGrow" +t, DataCatGrow[t]);
				PlayerPrefs.SetInt ("DataCatChild" +t, DataCatChild[t]);
				PlayerPrefs.SetInt ("DataCatPhysical" +t, DataCatPhysical[t]);
				PlayerPrefs.SetInt ("DataCatDead" +t, DataCatDead[t]);
				PlayerPrefs.SetInt ("DataCatflee" +t, DataCatflee[t]);
			}
			for (int num = 1; num <DataStinkNumber.Length; num++) {
				PlayerPrefs.SetString ("DataStinkNumber" +num, DataStinkNumber[num]);
			}
			for (int num=1;num<DataEvent.Length;num++){
        		PlayerPrefs.SetInt ("DataEvent"+num,DataEvent[num]);
			}
		}
}
