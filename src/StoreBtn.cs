/*
 * Releasing the button shows ExampleWindow by setting its static isVisible flag.
 */
using UnityEngine;

public class StoreBtn : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnMouseUp(){
		ExampleWindow.isVisible=true;
	}
}
