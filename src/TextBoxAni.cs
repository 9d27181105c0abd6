/*
 * When CallAnimation runs, moves the texture's vertical offset 0, -0.2, -0.4, -0.6, -0.8, about
 * 0.1 s apart.
 */
using UnityEngine;
using System.Collections;

public class TextBoxAni : MonoBehaviour {

	void CallAnimation() {
		StartCoroutine(TextAni());
	}

	IEnumerator TextAni() {
		for(int i=0;i < 5;i++) {
			transform.renderer.material.mainTextureOffset = new Vector2(0, -0.2f * i);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
