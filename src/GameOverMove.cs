/*
 * Slides the game-over panel, instantiated at y=10, down 0.5 per frame into view at y=0, then
 * disables itself.
 */
using UnityEngine;

public class GameOverMove : Data
{
	void Update ()
	{
		GameObject GameOverGO=GameObject.Find("GameOverLayout(Clone)");
		if(GameOverGO.transform.localPosition.y>0) GameOverGO.transform.Translate(0,-0.5f,0);
		else enabled=false;
	}
}
