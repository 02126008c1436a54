/*
 * Maps each close button to the panel index BtnMove uses and starts that panel's slide-out. The
 * S005 sound plays on every mouse-up, even when the raycast hits nothing.
 */
using UnityEngine;

	public class BtnClose : Data
	{
		/// <summary>
		/// The order matches BtnMove's BtnSpriteStr, so index 8, FightDefine, closes
		/// FightSprite(Clone).
		/// </summary>
		string[] BtnCloseSpriteStr={"Btn1Close","Btn2Close","Btn3Close","StoreClose","ExitClose","PetStoreClose","ApplianceStoreClose","MessageClose","FightDefine"};
	void OnMouseUp ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		AudioManager MyAudio=GameObject.Find ("music").GetComponent<AudioManager>();
		    audioClip = (AudioClip)Resources.Load ("Sound/S005");
				MyAudio.Play (audioClip,trans);
		if (Physics.Raycast (ray, out hit)) {		
			for(int num=0;num<9;num++){
				if (hit.collider.gameObject ==GameObject.Find(BtnCloseSpriteStr[num])){
					// BtnMoveValue selects the panel BtnMove animates, and a false switch makes it
					// slide out.
					BtnMoveValue=(byte)num;
					DataBtnSwitch[num]=false;
					GameObject.Find ("Background").GetComponent<BtnMove> ().enabled = true;
				}
			}			
		}
	}
}
