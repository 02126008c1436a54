/*
 * Shows the banner ad while enabled and hides it when disabled or destroyed.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]

public class AdmobScript : Data
{
	void OnEnable ()
	{
		GetComponent<AdMobPlugin>().Show();
	}

	void OnDisable ()
	{
		GetComponent<AdMobPlugin>().Hide();
	}
}
