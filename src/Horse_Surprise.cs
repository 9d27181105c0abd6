/*
 * Plays the horse's surprise when it receives CallAnimation. It plays a sound, hides the horse,
 * shows itself, and steps through five cells of a sheet with 3 columns and 2 rows, 0.2 s apart. It
 * then messages the horse with CallAnimation, and the horse hides this renderer and resumes its
 * own loop.
 */
using UnityEngine;
using System.Collections;

public class Horse_Surprise : MonoBehaviour {

	public GameObject _horse, _saddle;
	
	void CallAnimation() {

		SoundController.PlaySound(SoundController.Horse);
		_horse.renderer.enabled = false;
		transform.renderer.enabled = true;
		StartCoroutine(SurpriseAni());

	}

	IEnumerator SurpriseAni() {

		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.3333333f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.6666666f, 0f);
		// The saddle appears on the third frame and its drop clip starts then, so it falls while
		// the remaining two frames play.
		_saddle.renderer.enabled = true;
		_saddle.animation.Play("DropAniSaddle");
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.3333333f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		// The horse's CallAnimation hides this renderer, so this object does not hide itself.
		_horse.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}
}
