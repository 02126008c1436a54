/*
 * Sells the shown cat. It hides its three action buttons and bars, empties its variety slot,
 * destroys its object and adds the SellMoney that BtnScript set. It then clears the selection and
 * slides panel 2 out.
 */
using UnityEngine;

public class BtnSell : Data
{

	void OnMouseUp ()
	{
			for (int i = 0; i < 3; i++) {
					GameObject.Find (DataBtnStr [i]).GetComponent<BoxCollider> ().enabled = false;
			}
			for (int i = 0; i < 3; i++) {
					GameObject.Find (BarStr [i]).GetComponent<SpriteRenderer> ().enabled = false;
			}
			DataCatVariety [DataShowValue] = string.Empty;
			Destroy (GameObject.Find (DataShowComponent));
			DataGameMoney += SellMoney;
			// Resetting DataShowValue and DataShowComponent means later button scripts no longer
			// point at the removed cat.
			DataShowValue = 0;
			DataShowComponent = string.Empty;
			DataBtnSwitch [2] = false;
			GameObject.Find ("Background").GetComponent<BtnMove> ().enabled = true;
	}
}
