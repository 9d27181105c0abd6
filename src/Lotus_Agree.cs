/*
 * Plays the lotus's moved reaction as a sprite sequence when sent CallAnimation, then swaps depths
 * back: Lotus_L returns to z = -7 and this object goes to z = 10. Lotus_L.Agree brings this object
 * forward before sending the message, so the two depth moves hand the visible slot back and forth.
 */
using UnityEngine;
using System.Collections;

public class Lotus_Agree : MonoBehaviour {
	
	private GameObject _lotus;
	
	void Start () {
		_lotus = GameObject.Find("Lotus_L");
	}
	
	//연꽃 감동 연출 함수 호출
	private void CallAnimation() {
		StartCoroutine(LotusAgree());
	}
	
	//연꽃 감동 연출 코루틴
	IEnumerator LotusAgree() {
		// Frames come from a 3x2 sheet, a third of the texture wide and half tall; the first frame
		// holds for 0.5 s and the rest for 0.2 s.
		transform.renderer.material.mainTextureOffset = new Vector2(0,0);
		yield return new WaitForSeconds(0.5f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.333333f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.66666f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.333333f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.66666f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0f,-0.5f);
		yield return new WaitForSeconds(0.2f);

		transform.renderer.material.mainTextureOffset = new Vector2(0.333333f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		
		_lotus.transform.position = new Vector3(_lotus.transform.position.x,_lotus.transform.position.y,-7);
		transform.position = new Vector3(transform.position.x,transform.position.y,10);
	}
	
}
