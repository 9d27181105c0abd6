/*
 * Drives the hint button. After CallAnimation sets click, Update runs HintClick each frame, which
 * shows the focus texture until the left button is released. On release it restores the normal
 * texture, asks UI_HintPopUpBg2 to open its popup and clears click. PopUpControl fades the
 * PopUp-tagged object in, and StopClick, which UI_PopUp sends, halts that fade.
 */
using UnityEngine;
using System.Collections;

public class UI_Hint : MonoBehaviour {
	private GameObject _popUp;
	private GameObject Stage3_UI_Pumpkin;
	private GameObject _uiHint;
	private GameObject _hint;
	private bool click;
	// Use this for initializatikon
	void Start () {
		click = false;
		_popUp = GameObject.FindWithTag ("PopUp");
		Stage3_UI_Pumpkin = GameObject.FindWithTag ("Stage3_UI_Pumpkin");
		_uiHint = GameObject.Find ("UI_Hint");
		_hint = GameObject.Find("UI_HintPopUpBg2");
	}

	void CallAnimation()
	{
		click = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (click) {
			HintClick();
		}
	}

	//StopAllCoroutines popupcontrol
	void StopClick(){
		StopAllCoroutines ();
	}

	void HintClick()
	{
		if(Input.GetMouseButtonUp(0))
		{
			_uiHint.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/btn_hint103x103") as Texture2D;
			_hint.SendMessage("CallHintPopUp", SendMessageOptions.DontRequireReceiver);
			click = false;
		}
		else
		{
			_uiHint.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/btn_hint103x103_foc") as Texture2D;
		}
	}

	/// <summary>
	/// Alpha climbs from 0 to 1 in eleven 0.1 s steps. After the last wait, stages 1 to 3 all tell
	/// the pumpkin UI to animate, and any other stage does nothing.
	/// </summary>
	IEnumerator PopUpControl()
	{
		_popUp.transform.collider.enabled = true;
				for(int i = 0; i <= 10; i++)
				{
					_popUp.transform.renderer.material.color = new Color(1,1,1,0.1f * i);
					yield return new WaitForSeconds(0.1f);
			      if(i == 10)
						{
							switch(StageManager.StageInfo)
							{
							case 1 : Stage3_UI_Pumpkin.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver); break;
							case 2 : Stage3_UI_Pumpkin.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver); break;
							case 3 : Stage3_UI_Pumpkin.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver); break;
							}
						}
				}
	}
}
