/*
 * Slides one panel per frame, the one chosen by the shared BtnMoveValue and found by its clone
 * name. A true DataBtnSwitch entry slides it in to x = 0, and a false entry slides it out to x =
 * -10 and destroys it. When the panel arrives, the component on Background disables itself until a
 * button script enables it again.
 */
using UnityEngine;

public class BtnMove : Data
{
	GameObject[] BtnSpriteGO=new GameObject[10];
	string[] BtnSpriteStr={"Btn1Sprite(Clone)","Btn2Sprite(Clone)","Btn3Sprite(Clone)","StoreSprite(Clone)","ExitSprite(Clone)","PetStoreSprite(Clone)","ApplianceStoreSprite(Clone)","MessageSprite(Clone)","FightSprite(Clone)","Background"};
	void Start ()
	{
		// Slot 9 is Background, which holds this component so it can be switched off.
		BtnSpriteGO[9] = GameObject.Find (BtnSpriteStr[9]);
	}
		
	// Update is called once per frame
	void Update ()
	{
		// The panel is looked up again every frame because panels are created and destroyed while
		// the component runs.
		BtnSpriteGO[BtnMoveValue] = GameObject.Find (BtnSpriteStr[BtnMoveValue]);
		if (DataBtnSwitch [BtnMoveValue]) {
			Vector3 position = BtnSpriteGO [BtnMoveValue].transform.localPosition;
			// Panels start at x = -10, so 20 steps of 0.5 bring one to exactly 0.
			if (position.x != 0) {
				BtnSpriteGO[BtnMoveValue].transform.Translate (0.5f, 0, 0);
				Vector3 position2 = BtnSpriteGO [BtnMoveValue].transform.localPosition;
				if (position2.x == 0) {
					BtnSpriteGO [9].GetComponent<BtnMove> ().enabled = false;
				}
			}
				
		} else {
			Vector3 position = BtnSpriteGO [BtnMoveValue].transform.localPosition;
			if (position.x != -10) {
				BtnSpriteGO[BtnMoveValue].transform.Translate (-0.5f, 0, 0);
				// After 20 steps of -0.5 from 0, the panel reaches -10 and is destroyed.
				if (BtnSpriteGO[BtnMoveValue].transform.localPosition.x == -10) {
					Destroy (BtnSpriteGO [BtnMoveValue]);
					BtnSpriteGO [9].GetComponent<BtnMove> ().enabled = false;
				}
			}

		}
	}
}
