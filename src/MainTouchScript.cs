/*
 * Dragging sets FlyPosition from pointer x, so the screen width maps to the range -6.3 through
 * 3.7.
 */
using UnityEngine;

public class MainTouchScript : Data
{
	void OnMouseDrag ()
	{
		FlyPosition=Input.mousePosition.x/(Screen.width/10f)-6.3f;
	}
}
