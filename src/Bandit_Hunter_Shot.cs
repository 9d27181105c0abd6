/*
 * Plays the hunter's five-frame shot at 0.2 s per frame and fires the arrow on the third frame. It
 * then hides itself and sends CallAnimation to the object found as Bandit_Hunter_LOL. Start
 * launches the loop on its own, and CallAnimation restarts it. CallStopLoop hides the sprite and
 * stops the coroutine, so no further handoff happens.
 */
using UnityEngine;
using System.Collections;

public class Bandit_Hunter_Shot : MonoBehaviour {
	GameObject _lol;
	GameObject _arrow;

	void Start () {
		_lol = GameObject.Find("Bandit_Hunter_LOL");
		_arrow = GameObject.Find("Arrow");
		StartCoroutine(ShotAni());
	}

	void CallAnimation(){
		transform.renderer.enabled = true;
		StartCoroutine(ShotAni());
	}

	IEnumerator ShotAni(){
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		// The arrow animation and sound start 0.4 s in, as the third frame appears.
		_arrow.animation.Play("ArrowAni");
		SoundController.PlaySound(SoundController.Arrow1);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		_lol.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}

	void CallStopLoop(){
		transform.renderer.enabled = false;
		StopAllCoroutines();
	}
}
