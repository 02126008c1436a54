/*
 * Turns a click on one of six store buttons into a purchase, using game state inherited from the
 * Data base class. OnMouseUp casts a ray from the main camera to find the clicked object and
 * compares it with each button name in StoreBtnStr. Entries 1, 4 and 5 put a new cat in the first
 * free slot of the per-cat arrays and build its sprite object. Entries 2, 3 and 6 create a helper
 * object on the first purchase and add to its DataAutomatic counter after that. A bought item
 * costs DataCatBuy of its entry and shows a message in one of two NoMoneyStr labels. ClearText
 * records which label was used, and ClearMoney hides it one second later.
 */
using UnityEngine;

/// <summary>
/// Unity makes sure an AdMobPlugin component sits on the same GameObject as this script.
/// </summary>
[RequireComponent (typeof (AdMobPlugin))]

public class BuyScript : Data {
	/// <summary>
	/// Unity calls this when the mouse is released over a collider on this object. The ray then
	/// picks the actual target, so the button chains below all compare against the raycast hit.
	/// </summary>
	void  OnMouseUp (){
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		
		// The "music" object and its AudioManager are looked up on every click; this throws if
		// either is missing from the scene.
		AudioManager am =GameObject.Find("music").GetComponent<AudioManager>();

		
		if(Physics.Raycast(ray,out hit))
		{
			// This runs for any raycast hit, before any button is matched, so a click that misses
			// every store button still turns BtnMove back on.
			GameObject.Find("Background").GetComponent<BtnMove>().enabled=true;
			
			// Each button is matched by looking up its name again with GameObject.Find. The six
			// checks are separate ifs, not else-ifs.
			if(hit.collider.gameObject==GameObject.Find(StoreBtnStr[1]))
			{
				// audioClip and trans are inherited fields. The same click sound is loaded and
				// played even when the purchase later fails.
				audioClip=Resources.Load<AudioClip>("Sound/S002");
				am.Play(audioClip,trans);
				
				// Uses >=, so the exact price is enough: money 100 against a price of 100 buys the
				// cat and leaves 0.
				if(DataGameMoney>=DataCatBuy[1])
				{
					bool varChk=false;
					bool registerChk=false;
					int registerNumber=0;
					string catStr=string.Empty;
					Vector3 vSize=new Vector3(0f,0f,0f);
					
					// Finds the lowest free slot from 1 up to DataCatValueMax-1; slot 0 is never
					// used. varChk keeps the first match. For example, if slot 1 holds a cat and
					// slots 2 and 3 are empty, registerNumber becomes 2.
					for (int i=1; i<DataCatValueMax; i++) {
						if(DataCatVariety[i]==string.Empty && varChk==false)
						{
							registerNumber=i;
							varChk=true;
							registerChk=true;
						}
					}
					
					// If registerChk is still false, every slot is taken. Nothing is created or
					// charged, and only the slots-full message is shown.
					if(registerChk==true)
					{
						// The slot stores the store's variety string. That string later feeds the
						// object name and the texture path.
						DataCatVariety[registerNumber]=StoreNumberStr[1];
						catStr = DataCatName[1];
						vSize=DataCatSize[1];
						
						// A new cat starts with belly, happy and stink at 100 and grow, child and
						// physical at 0.
						DataCatBelly[registerNumber]=100;
						DataCatHappy[registerNumber]=100;
						DataCatStink[registerNumber]=100;
						DataCatGrow[registerNumber]=0;
						DataCatChild[registerNumber]=0;
						DataCatPhysical[registerNumber]=0;
						
						// The object name is the variety followed by the slot number, for example
						// variety "X" in slot 2 gives "X2". CatComponent is set to the same string
						// below.
						GameObject myGO = new GameObject(DataCatVariety[registerNumber]+registerNumber);
						myGO.transform.parent= GameObject.Find("Background").transform;
						
						SpriteRenderer renderer = myGO.AddComponent<SpriteRenderer>();
						// Loads the texture at variety+"Stop1" from Resources and cuts a 256x256
						// sprite from its corner. The pivot is at (0,0) and there are 100 pixels
						// per unit, so the sprite is 2.56 units wide before the localScale is
						// applied.
						renderer.sprite = Sprite.Create(Resources.Load<Texture2D>(DataCatVariety[registerNumber]+"Stop1"),
						                                new Rect(0f, 0f, 256f, 256f),
						                                new Vector2(0f, 0f),
						                                100f);
						
						//位置調整
						myGO.transform.localPosition = new Vector3(0f,0f,-2f);
						//キャラ倒れ無い様に
						myGO.transform.localRotation = new Quaternion();
						//位置サイズ調整
						myGO.transform.localScale=vSize;
						
						// AddComponent returns the new CatScript. Each GetComponent call below
						// fetches that same instance to fill in the rest of its fields.
						myGO.AddComponent<CatScript>().CatComponent = (DataCatVariety[registerNumber]+registerNumber);
						
						myGO.GetComponent<CatScript>().CatVariety = DataCatVariety[registerNumber];
						myGO.GetComponent<CatScript>().CatName = catStr;
						myGO.GetComponent<CatScript>().CatNumber = registerNumber;
						myGO.GetComponent<CatScript>().CatIcon = StoreNumberStr[1];
						
						//有効化
						myGO.AddComponent<BoxCollider>().enabled=true;
						//サイズ
						myGO.GetComponent<BoxCollider>().size=new Vector3(1.2f,1.2f,0f);
						
						// Money is taken only after the cat object exists, so a full roster costs
						// nothing.
						DataGameMoney=DataGameMoney-DataCatBuy[1];

						// Each successful purchase, in every store entry, clears DataBtnSwitch[3].
						DataBtnSwitch[3]= false;

						GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="灰色小貓 購買成功";
						
					}else{
						GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="數量已達上限";
					}
				}else{
					GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="黃金魚不足";
				}
				
				// The label is shown by setting alpha to 1. ClearMoney hides it again by setting
				// alpha to 0, and the text itself is left in place.
				GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().color=new Color(1f, 1f, 1f, 1f);
				// ClearText must be set before ClearMoneyTime, because ClearMoney reads it only
				// when it runs and uses it to pick the label.
				ClearText=1;
				ClearMoneyTime();
			}
			if(hit.collider.gameObject==GameObject.Find(StoreBtnStr[2]))
			{
				audioClip=Resources.Load<AudioClip>("Sound/S002");
				am.Play(audioClip,trans);
				
				
				if(DataGameMoney>=DataCatBuy[2])
				{
					// Whether the helper object already exists, found by its name, decides between
					// a first purchase and a top-up.
					if(GameObject.Find(AutomaticStr[2])==null)
					{
						GameObject myGO = new GameObject(AutomaticStr[2]);
						myGO.transform.parent= GameObject.Find("Background").transform;
						
						SpriteRenderer renderer = myGO.AddComponent<SpriteRenderer>();
						renderer.sprite = Sprite.Create(Resources.Load<Texture2D>(AutomaticStr[2]+"Icon"),
						                                new Rect(0f, 0f, 256f, 256f),
						                                new Vector2(0f, 0f),
						                                100f);
						
						//位置調整
						myGO.transform.localPosition = new Vector3(AutomaticPX[2],AutomaticPY[2],-1f);
						//キャラ倒れ無い様に
						myGO.transform.localRotation = new Quaternion();
						//位置サイズ調整
						myGO.transform.localScale= new Vector3(AutomaticSP[2],AutomaticSY[2],0f);
						
						// The first purchase sets the counter to 10 and overwrites any earlier
						// value. Each later purchase adds 10, so two purchases give 20.
						DataAutomatic[2]=10;
						myGO.AddComponent<AutoFoodScript>();
						
						
					 }else{
						// The existing AutoFoodScript is re-enabled on the object named
						// "AutomaticFood" by that fixed name, not through AutomaticStr[2].
						DataAutomatic[2]=DataAutomatic[2]+10;

						GameObject.Find("AutomaticFood").GetComponent<AutoFoodScript>().enabled=true;

				} 
				// This sits outside the exists/doesn't-exist branch, so the price is taken in both
				// cases.
				DataGameMoney=DataGameMoney-DataCatBuy[2];
				
				DataBtnSwitch[3]= false;
				
				
				
				GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().text="貓飼料 購買成功";
				
			}else{
				GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().text="黃金魚不足";
			}
			
			GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().color=new Color(1f, 1f, 1f, 1f);
			ClearText=2;
			ClearMoneyTime();
			}
			if(hit.collider.gameObject==GameObject.Find(StoreBtnStr[3]))
			{
				audioClip=Resources.Load<AudioClip>("Sound/S002");
				am.Play(audioClip,trans);
				
				
				if(DataGameMoney>=DataCatBuy[3])
				{
					if(GameObject.Find(AutomaticStr[3])==null)
					{
						GameObject myGO = new GameObject(AutomaticStr[3]);
						myGO.transform.parent= GameObject.Find("Background").transform;
						
						SpriteRenderer renderer = myGO.AddComponent<SpriteRenderer>();
						renderer.sprite = Sprite.Create(Resources.Load<Texture2D>(AutomaticStr[3]+"Icon"),
						                                new Rect(0f, 0f, 256f, 256f),
						                                new Vector2(0f, 0f),
						                                100f);
						
						//位置調整
						myGO.transform.localPosition = new Vector3(AutomaticPX[3],AutomaticPY[3],-1f);
						//キャラ倒れ無い様に
						myGO.transform.localRotation = new Quaternion();
						//位置サイズ調整
						myGO.transform.localScale= new Vector3(AutomaticSP[3],AutomaticSY[3],0f);
						
						DataAutomatic[3]=10;
						myGO.AddComponent<AutoPlayScript>();
						
						
					}else{
						DataAutomatic[3]=DataAutomatic[3]+10;

						// Like the food entry, a top-up adds 10 and re-enables AutoPlayScript on
						// the object found by the fixed name "AutomaticPlay".
						GameObject.Find("AutomaticPlay").GetComponent<AutoPlayScript>().enabled=true;
						
					} 
					DataGameMoney=DataGameMoney-DataCatBuy[3];
					
					DataBtnSwitch[3]= false;
					
					
					
					GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().text="貓玩具 購買成功";
					
				}else{
					GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().text="黃金魚不足";
				}
				
				GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().color=new Color(1f, 1f, 1f, 1f);
				ClearText=2;
				ClearMoneyTime();
			}
			//----------------加入絨毛白貓---------------------
			if(hit.collider.gameObject==GameObject.Find(StoreBtnStr[4]))
			{
				audioClip=Resources.Load<AudioClip>("Sound/S002");
				am.Play(audioClip,trans);
				
				// Entry 4 follows the same slot search and cat setup as entry 1. Only the store
				// index changes, and its message goes to label 1.
				if(DataGameMoney>=DataCatBuy[4])
				{
					bool varChk=false;
					bool registerChk=false;
					int registerNumber=0;
					string catStr=string.Empty;
					Vector3 vSize=new Vector3(0f,0f,0f);
					
					for (int i=1; i<DataCatValueMax; i++) {
						if(DataCatVariety[i]==string.Empty && varChk==false)
						{
							registerNumber=i;
							varChk=true;
							registerChk=true;
						}
					}
					
					if(registerChk==true)
					{
						DataCatVariety[registerNumber]=StoreNumberStr[4];
						catStr = DataCatName[4];
						vSize=DataCatSize[4];
						
						DataCatBelly[registerNumber]=100;
						DataCatHappy[registerNumber]=100;
						DataCatStink[registerNumber]=100;
						DataCatGrow[registerNumber]=0;
						DataCatChild[registerNumber]=0;
						DataCatPhysical[registerNumber]=0;
						
						GameObject myGO = new GameObject(DataCatVariety[registerNumber]+registerNumber);
						myGO.transform.parent= GameObject.Find("Background").transform;
						
						SpriteRenderer renderer = myGO.AddComponent<SpriteRenderer>();
						renderer.sprite = Sprite.Create(Resources.Load<Texture2D>(DataCatVariety[registerNumber]+"Stop1"),
						                                new Rect(0f, 0f, 256f, 256f),
						                                new Vector2(0f, 0f),
						                                100f);
						
						//位置調整
						myGO.transform.localPosition = new Vector3(0f,0f,-2f);
						//キャラ倒れ無い様に
						myGO.transform.localRotation = new Quaternion();
						//位置サイズ調整
						myGO.transform.localScale=vSize;
						
						myGO.AddComponent<CatScript>().CatComponent = (DataCatVariety[registerNumber]+registerNumber);

						myGO.GetComponent<CatScript>().CatVariety = DataCatVariety[registerNumber];
						myGO.GetComponent<CatScript>().CatName = catStr;
						myGO.GetComponent<CatScript>().CatNumber = registerNumber;
						myGO.GetComponent<CatScript>().CatIcon = StoreNumberStr[4];
						
						//有効化
						myGO.AddComponent<BoxCollider>().enabled=true;
						//サイズ
						myGO.GetComponent<BoxCollider>().size=new Vector3(1.2f,1.2f,0f);
						
						DataGameMoney=DataGameMoney-DataCatBuy[4];
						
						DataBtnSwitch[3]= false;
						
						GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="絨毛小貓 購買成功";
						
					}else{
						GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="數量已達上限";
					}
				}else{
					GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="黃金魚不足";
				}
				
				GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().color=new Color(1f, 1f, 1f, 1f);
				ClearText=1;
				ClearMoneyTime();
			}
			//----------------加入絨毛白貓---------------------
			
			//----------------加入小紅---------------------
			if(hit.collider.gameObject==GameObject.Find(StoreBtnStr[5]))
			{
				audioClip=Resources.Load<AudioClip>("Sound/S002");
				am.Play(audioClip,trans);
				
				if(DataGameMoney>=DataCatBuy[5])
				{
					bool varChk=false;
					bool registerChk=false;
					int registerNumber=0;
					string catStr=string.Empty;
					Vector3 vSize=new Vector3(0f,0f,0f);
					
					for (int i=1; i<DataCatValueMax; i++) {
						if(DataCatVariety[i]==string.Empty && varChk==false)
						{
							registerNumber=i;
							varChk=true;
							registerChk=true;
						}
					}
					
					if(registerChk==true)
					{
						DataCatVariety[registerNumber]=StoreNumberStr[5];
						// This entry takes its name and size from index 7, while its variety and
						// icon come from store entry 5.
						catStr = DataCatName[7];
						vSize=DataCatSize[7];
						
						DataCatBelly[registerNumber]=100;
						DataCatHappy[registerNumber]=100;
						DataCatStink[registerNumber]=100;
						DataCatGrow[registerNumber]=0;
						DataCatChild[registerNumber]=0;
						DataCatPhysical[registerNumber]=0;
						
						GameObject myGO = new GameObject(DataCatVariety[registerNumber]+registerNumber);
						myGO.transform.parent= GameObject.Find("Background").transform;
						
						SpriteRenderer renderer = myGO.AddComponent<SpriteRenderer>();
						renderer.sprite = Sprite.Create(Resources.Load<Texture2D>(DataCatVariety[registerNumber]+"Stop1"),
						                                new Rect(0f, 0f, 256f, 256f),
						                                new Vector2(0f, 0f),
						                                100f);
						
						//位置調整
						myGO.transform.localPosition = new Vector3(0f,0f,-2f);
						//キャラ倒れ無い様に
						myGO.transform.localRotation = new Quaternion();
						//位置サイズ調整
						myGO.transform.localScale=vSize;
						
						myGO.AddComponent<CatScript>().CatComponent = (DataCatVariety[registerNumber]+registerNumber);
						
						myGO.GetComponent<CatScript>().CatVariety = DataCatVariety[registerNumber];
						myGO.GetComponent<CatScript>().CatName = catStr;
						myGO.GetComponent<CatScript>().CatNumber = registerNumber;
						myGO.GetComponent<CatScript>().CatIcon = StoreNumberStr[5];
						
						//有効化
						myGO.AddComponent<BoxCollider>().enabled=true;
						//サイズ
						myGO.GetComponent<BoxCollider>().size=new Vector3(1.2f,1.2f,0f);
						
						DataGameMoney=DataGameMoney-DataCatBuy[5];
						
						DataBtnSwitch[3]= false;
						
						GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="紅毛幼喵 購買成功";
						
					}else{
						GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="數量已達上限";
					}
				}else{
					GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().text="黃金魚不足";
				}
				
				GameObject.Find(NoMoneyStr[1]).GetComponent<TextMesh>().color=new Color(1f, 1f, 1f, 1f);
				ClearText=1;
				ClearMoneyTime();
			}
			//----------------加入小紅---------------------
			//貓沙------------------------------------
			if(hit.collider.gameObject==GameObject.Find(StoreBtnStr[6]))
			{
				audioClip=Resources.Load<AudioClip>("Sound/S002");
				am.Play(audioClip,trans);
				
				
				if(DataGameMoney>=DataCatBuy[6])
				{
					if(GameObject.Find(AutomaticStr[6])==null)
					{
						GameObject myGO = new GameObject(AutomaticStr[6]);
						myGO.transform.parent= GameObject.Find("Background").transform;
						
						SpriteRenderer renderer = myGO.AddComponent<SpriteRenderer>();
						renderer.sprite = Sprite.Create(Resources.Load<Texture2D>(AutomaticStr[6]+"Icon"),
						                                new Rect(0f, 0f, 256f, 256f),
						                                new Vector2(0f, 0f),
						                                100f);
						
						//位置調整
						myGO.transform.localPosition = new Vector3(AutomaticPX[6],AutomaticPY[6],-1f);
						//キャラ倒れ無い様に
						myGO.transform.localRotation = new Quaternion();
						//位置サイズ調整
						myGO.transform.localScale= new Vector3(AutomaticSP[6],AutomaticSY[6],0f);
						
						// This counter starts at 30 and each top-up adds 30. The top-up branch
						// only raises the counter and does not touch the AutoSandScript component.
						DataAutomatic[6]=30;
						myGO.AddComponent<AutoSandScript>();
						
						
					}else{
						DataAutomatic[6]=DataAutomatic[6]+30;
						
					} 
					DataGameMoney=DataGameMoney-DataCatBuy[6];
					
					DataBtnSwitch[3]= false;
					
					
					
					GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().text="貓沙 購買成功";
					
				}else{
					GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().text="黃金魚不足";
				}
				
				GameObject.Find(NoMoneyStr[2]).GetComponent<TextMesh>().color=new Color(1f, 1f, 1f, 1f);
				ClearText=2;
				ClearMoneyTime();
			}
			
		
		}
	}
	//購買商品クリアタイム---------------
	void ClearMoneyTime(){
		// Invoke calls ClearMoney by name after one second. Clicking several times in that second
		// queues one call per click, and each call reads whatever ClearText holds when it runs.
		Invoke("ClearMoney",1f);
	}
	//購買商品クリアタイム---------------
	//購買商品表示クリア---------------
	void ClearMoney(){
		// A purchase in the other store within the second moves ClearText: that store's message goes too.
		GameObject other=GameObject.Find(NoMoneyStr[ClearText==1?2:1]);
		// The other label may be missing from the scene, so it is null-checked. The label in
		// ClearText is assumed to exist.
		if(other!=null) other.GetComponent<TextMesh>().color=new Color(0f, 0f, 0f, 0f);
		// For example, buy a cat (ClearText=1) and then food within the second (ClearText=2). The
		// first queued call hides label 2 here and label 1 through the line above.
		GameObject.Find(NoMoneyStr[ClearText]).GetComponent<TextMesh>().color=new Color(0f, 0f, 0f, 0f);
	}
	//購買商品表示クリア---------------
	
	
}
