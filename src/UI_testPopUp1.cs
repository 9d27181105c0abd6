/*
 * Opens and closes the hint popup in timed stages. CallHintPopUp shows the black backdrop, plays
 * the open animation and runs the frame sequence, then fades the buttons in and only afterwards
 * enables their colliders. HideHintPopUp reverses the steps. UI_HintControl._hintClose is cleared
 * once opening completes and set at the very start of closing.
 */
using UnityEngine;
using System.Collections;

public class UI_testPopUp1 : MonoBehaviour {
	
	public GameObject BG;
	public GameObject Next;
	public GameObject Prev;
	public GameObject BlackBG;
	public GameObject Exit;
	public GameObject Shadow;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void CallHintPopUp()
	{
		StartCoroutine (Ani ());
	}
	
	
	IEnumerator Ani()
	{
		BlackBG.renderer.enabled = true;
		BlackBG.collider.enabled = true;
		transform.collider.enabled = true;
		transform.animation.Play ("PopUpOpen");
		SoundController.PlaySound (SoundController.HintOpen);
		// The 0.6 s wait matches PopupOpen's six 0.1 s frames, so the fade starts roughly as the
		// last frame and the shadow appear.
		yield return new WaitForSeconds(0.4f);
		StartCoroutine (PopupOpen ());
		yield return new WaitForSeconds(0.6f);
		for(int a = 0; a < 11; a++)
		{
			BG.renderer.material.color = new Color(1,1,1,0.1f*a);
			Next.renderer.material.color = new Color(1,1,1,0.1f*a);
			Prev.renderer.material.color = new Color(1,1,1,0.1f*a);
			Exit.renderer.material.color = new Color(1,1,1,0.1f*a);
			yield return new WaitForSeconds(0.1f);
		}// 안보이는 사이에 콜라이더를 강제로 온한다
		Next.collider.enabled = true; //State2에서 UI_HintControl.cs
		Prev.collider.enabled = true; //State2에서 UI_HintControl.cs
		Exit.collider.enabled = true; //State2에서 UI_HintControl.cs
		UI_HintControl._hintClose = false; //힌타 팝업이 열리면 false
		//팝업창 켜기
	}
	
	IEnumerator PopupOpen()
	{
		// Counts down from Popup_06 to Popup_01; PopupClose walks the same frames upward.
		for(int i =6; i >0; i--)
		{
			transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Fix/Popup_0" + i) as Texture2D;
			yield return new WaitForSeconds( 0.1f );
		}
		Shadow.renderer.enabled = true;
	}
	
	IEnumerator PopupClose()
	{
		Shadow.renderer.enabled = false;
		for(int i = 1; i < 7; i++)
		{
			transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Fix/Popup_0" + i) as Texture2D;
			yield return new WaitForSeconds( 0.1f );
		}
	}
	
	void HideHintPopUp()
	{
		StartCoroutine (AniOff ());
	}
	
	IEnumerator AniOff()
	{
		UI_HintControl._hintClose = true;
		// Alpha falls from 1.0 to 0.0 in eleven steps before the frames reverse. Colliders go off
		// only at the end, about 2.1 s after the call.
		for(int a = 10; a > -1; a--)
		{
			BG.renderer.material.color = new Color(1,1,1,0.1f*a);
			Next.renderer.material.color = new Color(1,1,1,0.1f*a); 
			Prev.renderer.material.color = new Color(1,1,1,0.1f*a); 
			Exit.renderer.material.color = new Color(1,1,1,0.1f*a);
			yield return new WaitForSeconds(0.1f);
		}// 강제로 버튼들을 off하는건 State2에서 UI_HintControl.cs가한다.
		StartCoroutine (PopupClose ());
		SoundController.PlaySound (SoundController.HintClose);
		yield return new WaitForSeconds(0.6f);
		transform.animation.Play ("PopUpClose");
		yield return new WaitForSeconds(0.4f);
		BlackBG.renderer.enabled = false;
		BlackBG.collider.enabled = false;
		transform.collider.enabled = false;
		Next.collider.enabled = false;
		Prev.collider.enabled = false;
		Exit.collider.enabled = false;
	}
}
