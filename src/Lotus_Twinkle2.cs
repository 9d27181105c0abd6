/*
 * Shows a one-shot four-frame twinkle overlay when sent CallAnimation, stepping a quarter of the
 * texture per frame over 0.7 s, then hides itself. A repeat call stops any running pass and starts
 * over.
 */
using UnityEngine;
using System.Collections;

public class Lotus_Twinkle2 : MonoBehaviour {
	
	void CallAnimation() {
		transform.renderer.enabled = true;
		StopAllCoroutines();
		StartCoroutine(LotusTwinkle2());
	}
	
	
	IEnumerator LotusTwinkle2() {
		transform.renderer.material.mainTextureOffset = new Vector2(0,0);
		yield return new WaitForSeconds(0.1f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.25f,0);
		yield return new WaitForSeconds(0.1f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f,0);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.75f,0);
		yield return new WaitForSeconds(0.3f);
		transform.renderer.enabled = false;
	}
}
