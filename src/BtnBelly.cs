/*
 * Handles clicks on the two food buttons in the belly panel. A purchase spends the shared
 * DataGameMoney and raises the shown cat's DataCatBelly, capped at 100. It then tells that cat's
 * CatScript to play an eating animation and clears DataBtnSwitch[0], so BtnMove slides panel 0
 * away. When money is short, a "no money" text is shown and hidden again two seconds later.
 */
using UnityEngine;

public class BtnBelly : Data
{
	/// <summary>
	/// Entries at the same index belong together: BtnStr names the clicked object, EatStr1 and
	/// EatStr2 are appended to DataShowCatIcon to form the two animation names, Money is the price
	/// and Recovery is the belly gain.
	/// </summary>
	string[] BtnStr = {"Btn1Food","Btn1Fish"};
	string[] EatStr1={"EatFood1","EatFish1"};
	string[] EatStr2={"EatFood2","EatFish2"};
	int[] Money={30,50};
	int[] Recovery={30,80};
	void OnMouseUp ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		AudioManager MyAudio=GameObject.Find ("music").GetComponent<AudioManager>();
		if (Physics.Raycast (ray, out hit)) {
			// The raycast hit is compared against each button by name, and num picks the matching
			// column of the arrays above.
			for(int num=0;num<2;num++){
			if (hit.collider.gameObject == GameObject.Find (BtnStr[num])) {
					// BtnMove is enabled on every matched click, whether or not the purchase
					// succeeds.
					GameObject.Find ("Background").GetComponent<BtnMove> ().enabled = true;		
				audioClip = (AudioClip)Resources.Load ("Sound/S002");
				MyAudio.Play (audioClip,trans);
					switch(num){
						case 0:
							// For example, with 100 money and belly 60, fish (case 1) costs 50 and
							// adds 80: money becomes 50 and belly is 140, which is clamped to 100.
							if(DataGameMoney>=Money[0]){
								DataGameMoney-=Money[0];
								DataCatBelly[DataShowValue]+=Recovery[0];
								if(DataCatBelly[DataShowValue]>100){
									DataCatBelly[DataShowValue]=100;
								}
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().CatMove=true;
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().MoveStr1=DataShowCatIcon+EatStr1[0];
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().MoveStr2=DataShowCatIcon+EatStr2[0];
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().OtherMove=true;
								// Clearing switch 0 makes BtnMove slide the open panel off to x =
								// -10 and destroy it.
								DataBtnSwitch[0]=false;					
							}else{
								// An opaque white colour makes the normally transparent warning
								// text visible.
								GameObject.Find ("Btn1NoMoney").GetComponent<TextMesh> ().color = new Color (1, 1, 1, 1);
								ClearMoneyTime();
							}
							break;
						case 1:
							if(DataGameMoney>=Money[1]){
								DataGameMoney-=Money[1];
								DataCatBelly[DataShowValue]+=Recovery[1];
								if(DataCatBelly[DataShowValue]>100){
									DataCatBelly[DataShowValue]=100;
								}
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().CatMove=true;
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().MoveStr1=DataShowCatIcon+EatStr1[1];
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().MoveStr2=DataShowCatIcon+EatStr2[1];
								GameObject.Find (DataShowComponent).GetComponent<CatScript>().OtherMove=true;
								DataBtnSwitch[0]=false;					
							}else{
								GameObject.Find ("Btn1NoMoney").GetComponent<TextMesh> ().color = new Color (1, 1, 1, 1);
								ClearMoneyTime();
							}
							break;
					}
				}
			}					
		}
	}
	void ClearMoneyTime ()
	{
		// ClearMoney first runs two seconds after this call and hides the warning again.
		InvokeRepeating ("ClearMoney", 2f, 0f);
	}
	void ClearMoney ()
	{
		GameObject.Find ("Btn1NoMoney").GetComponent<TextMesh> ().color = new Color (0, 0, 0, 0);
	}
}
