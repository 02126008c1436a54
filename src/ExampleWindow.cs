/*
 * The in-app store window, shown while isVisible (StoreBtn sets it). In the 480×800 layout it has a
 * button that buys ad removal through the billing service, which on payment sets StoreAdmob to 1
 * and saves it, and a button that closes the window.
 */
using UnityEngine;

public class ExampleWindow : Data
{
	public static bool isVisible=false;

	void OnGUI ()
	{
		if(isVisible){
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity
			                            , new Vector3 (Screen.width / 480f, Screen.height / 800f, 1f));
			GUI.Box(new Rect(90,250,300,300),"商店");
			if(GUI.Button(new Rect(140,320,200,80),"移除廣告")){
				if(Billing.Purchase("RemoveAdmob")){
					StoreAdmob=1;
					PlayerPrefs.SetInt("StoreAdmob",StoreAdmob);
				}
			}
			if(GUI.Button(new Rect(140,440,200,80),"關閉")){
				isVisible=false;
			}
		}
	}
}
