using UnityEngine;

/// <summary>
/// Draws the buff marker on the bird only while BuffValue is at most 1, and removes its object once
/// BuffValue falls to 0 or below.
/// </summary>
public class BuffScript : Data {
	GameObject BuffGO;
		void Start () {
		BuffGO = gameObject;
		// Stacked pickups raise BuffValue above 1, so their objects get no sprite and only the
		// first marker is drawn.
		if (BuffValue <= 1) {
			// A 256-pixel texture region at 100 pixels per unit gives a 2.56-unit sprite, pivoted
			// at its bottom-left corner.
			BuffGO.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (Resources.Load<Texture2D> ("Buff"), new Rect (0, 0, 256, 256), new Vector2 (0, 0), 100);
			BuffGO.transform.localPosition = new Vector3 (1.25f, 1, -1);
			BuffGO.transform.localRotation = new Quaternion (0, 0, 0, 0);
			BuffGO.transform.localScale = new Vector3 (1f, 1f, 1);
			BuffGO.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
		}
	}
	void Update () {	
		if (BuffValue <= 0) {
			Destroy (BuffGO);				
		}
	}
}
