/*
 * Handles the two play buttons in panel 1, in the same way as the food buttons but indexed
 * directly by num. A purchase spends money, raises the shown cat's DataCatHappy to at most 100,
 * starts the cat's play animation and clears DataBtnSwitch[1] so the panel slides away. When money
 * is short, the Btn2NoMoney text is shown for two seconds.
 */
using UnityEngine;

	public class BtnPlay : Data
	{
	string[] BtnStr = {"Btn2Touch","Btn2Stick"};
	string[] PlayStr1={"PlayTouch1","PlayStick1"};
	string[] PlayStr2={"PlayTouch2","PlayStick2"};
	/// <summary>
	/// Touch is free (price 0), so it always succeeds, even at zero money. Stick costs 30.
	/// </summary>
	int[] Money={0,30};
	int[] Recovery={30,80};
	void OnMouseUp ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		AudioManager MyAudio=GameObject.Find ("music").GetComponent<AudioManager>();
		if (Physics.Raycast (ray, out hit)) {
			for(int num=0;num<2;num++){
				if (hit.collider.gameObject == GameObject.Find (BtnStr[num])) {
					GameObject.Find ("Background").GetComponent<BtnMove> ().enabled = true;	
				audioClip = (AudioClip)Resources.Load ("Sound/S002");
				MyAudio.Play (audioClip,trans);
						// For example, stick at happiness 50 with 40 money leaves 10 money and
						// happiness 100 after the cap, since 130 is clamped.
						if(DataGameMoney>=Money[num]){
							DataGameMoney-=Money[num];
								DataCatHappy[DataShowValue]+=Recovery[num];
								if(DataCatHappy[DataShowValue]>100){
									DataCatHappy[DataShowValue]=100;
								}								
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().CatMove=true;
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().MoveStr1=DataShowCatIcon+PlayStr1[num];
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().MoveStr2=DataShowCatIcon+PlayStr2[num];
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().OtherMove=true;
								// Index 1 is this panel's slot, so BtnMove slides it back out.
								DataBtnSwitch[1]=false;					
						}else{
							GameObject.Find ("Btn2NoMoney").GetComponent<TextMesh> ().color = new Color (1, 1, 1, 1);
							ClearMoneyTime();
						}
					}			
				}
			}					
		}
	void ClearMoneyTime ()
	{
		// Schedules ClearMoney to first run two seconds later, which makes the warning transparent
		// again.
		InvokeRepeating ("ClearMoney", 2f, 0f);
	}
	void ClearMoney ()
	{
		GameObject.Find ("Btn2NoMoney").GetComponent<TextMesh> ().color = new Color (0, 0, 0, 0);
	}
	}
