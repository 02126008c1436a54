/*
 * Shows the banner ad while enabled and StoreAdmob is 0, and hides it when disabled or destroyed.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]

public class AdmobScript : Data
{
	void OnEnable ()
	{
		if(StoreAdmob==0) GetComponent<AdMobPlugin>().Show();
	}

	void OnDisable ()
	{
		GetComponent<AdMobPlugin>().Hide();
	}
}
