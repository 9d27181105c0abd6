/*
 * Plays a one-shot death sprite animation on this object when sent CallAnimation, then hides it
 * and its matching shadow and adds one to the shared kill count in Stage5Interect. Once that count
 * reaches three, it sets Stage5Interect's text and emotion fields and messages the OnuleBox-tagged
 * object and Lotus_L so the stage can move on.
 */
using UnityEngine;
using System.Collections;

public class Acari_Die : MonoBehaviour {

	//진드기 끔벅끔벅 효과
	private GameObject _acariShadow1;
	private GameObject _acariShadow2;
	private GameObject _acariShadow3;
	
	private GameObject _onuleBox;
	private GameObject _lotus; 
	public static GameObject _lotus2;

	void Start () {
		_acariShadow1 = GameObject.Find("Acari01_Shadow");
		_acariShadow2 = GameObject.Find("Acari02_Shadow");
		_acariShadow3 = GameObject.Find("Acari03_Shadow");

		_onuleBox = GameObject.FindWithTag("OnuleBox");
		_lotus = GameObject.Find("Lotus_L");
		_lotus2 = GameObject.Find("Lotus");
	}

	//각 오쥴 선택 메세지 발송시 애니메이션
	private void CallAnimation() {
		transform.renderer.enabled = true;
		StartCoroutine(AcariDieAni());
	}
	
	//애니메이션 코루틴
	IEnumerator AcariDieAni() {
		for(int i = 0; i < 2; i++) {
			for(int j = 0; j < 5; j++) {
				// Steps through a 5x2 sprite sheet: j moves 0.2 across and i moves 0.5 down, so
				// ten frames at 0.1 s each take about one second.
				transform.renderer.material.mainTextureOffset = new Vector2(0.2f * j, -0.5f * i);
				yield return new WaitForSeconds(0.1f);
			}
		}
		
		transform.renderer.enabled = false;
		
		switch(transform.name) {
			case "Acari01Die": 
				_acariShadow1.transform.renderer.enabled = false;
				Stage5Interect._acariKillCnt++;
				break;
			case "Acari02Die": 
				_acariShadow2.transform.renderer.enabled = false;
				Stage5Interect._acariKillCnt++;
				break;
			case "Acari03Die": 
				_acariShadow3.transform.renderer.enabled = false;
				Stage5Interect._acariKillCnt++;
				break;
		}
		
		// The check is >= rather than ==, so it also fires if the count is already past three.
		if(Stage5Interect._acariKillCnt >= 3) {
			Stage5Interect.textCnt = 1;
			_onuleBox.SendMessage("Stage5TextCntSet", SendMessageOptions.DontRequireReceiver);
			_lotus.SendMessage("Twinkle", SendMessageOptions.DontRequireReceiver);
			Stage5Interect._lotusEmotion = 0;
			Stage5Interect.textState = 1;
		} 
	}
}
