// Stand-in for the AdMob ad plug-in: a component whose show and hide calls are printed, nothing more.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public void Show () { Console.WriteLine ("AdMob: banner shown"); }
	public void Hide () { Console.WriteLine ("AdMob: banner hidden"); }
}
