/*
 * Closes the hint popup when sent CallAnimation. It stops the fade on the PopUp object, makes
 * itself transparent and unclickable, re-enables the hint button's collider and tells the pumpkin
 * UI to hide.
 */
using UnityEngine;

public class UI_PopUp : MonoBehaviour {
	private GameObject Stage3_UI_Pumpkin;
	private GameObject _popUp;
	private GameObject _uiHint;
	// Use this for initialization
	void Start () {
		_popUp = GameObject.FindWithTag ("PopUp");
		_uiHint = GameObject.FindWithTag ("Hint");
		Stage3_UI_Pumpkin = GameObject.FindWithTag ("Stage3_UI_Pumpkin");
		renderer.material.color = new Color (1, 1, 1, 0);
	}



	void CallAnimation()
	{
		_popUp.SendMessage ("StopClick", SendMessageOptions.DontRequireReceiver);
		renderer.material.color = new Color (1, 1, 1, 0);
		transform.collider.enabled = false;
		_uiHint.collider.enabled = true;
		Stage3_UI_Pumpkin.SendMessage ("HideUI", SendMessageOptions.DontRequireReceiver);
	}
}
