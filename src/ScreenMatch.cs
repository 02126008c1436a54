/*
 * Scales this object to fill the orthographic camera's view. Height is twice orthographicSize
 * divided by ten, and width is that times the screen aspect ratio.
 */
using UnityEngine;

public class ScreenMatch : MonoBehaviour
{
	public Camera FrontCamera;
	float width;
	// Use this for initialization
	void Start ()
	{
		FrontCamera = GameObject.Find ("FrontCamera").camera;
		float dis = FrontCamera.orthographicSize * 2 / 10;
		width = dis * Screen.width / Screen.height;
		transform.localScale = new Vector3 (width, 0.1f, dis);
	}
}
