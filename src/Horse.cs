/*
 * Loops the horse's idle strip and hands off to a separate surprise object when told to.
 * CallSuprise stops the loop and messages that object, which plays its own sequence and sends
 * CallAnimation back. CallAnimation then swaps in a different idle texture, hides the surprise
 * renderer, shows this one and restarts the loop.
 */
using UnityEngine;
using System.Collections;

public class Horse : MonoBehaviour {

	
	public GameObject _horseSurprise;

	// Use this for initialization
	void Start () {
		StartCoroutine(HorseAni());
	}
	
	void TextureChange() {

		transform.renderer.material.mainTexture = Resources.Load("Texture/Stage7/196_Idle_02")
			as Texture2D;

	}

	void CallSuprise() {

		StopAllCoroutines();
		_horseSurprise.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

	}

	void CallAnimation() {
	
		// The texture is replaced before the loop restarts, so the idle shown after the surprise
		// differs from the one shown before it.
		TextureChange();
		_horseSurprise.renderer.enabled = false;
		transform.renderer.enabled = true;
		StartCoroutine(HorseAni());
	
	}

	IEnumerator HorseAni() {

		for ( int j = 0 ; j < 4 ; j++ ) {
			// Offsets 0, -0.25, -0.5 and -0.75 select four rows of a single column, 0.8 s per
			// cycle.
			transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.25f*j);
			yield return new WaitForSeconds(0.2f);
		}

		StartCoroutine(HorseAni());

	}


}
