/*
 * Plays a five-frame reload at 0.1 s per frame, then hides itself and sends CallAnimation to the
 * object found as Bandit_Hunter_Shot, continuing the hunter's loop. CallStopRoop hides it and
 * stops the coroutine, so an interrupted reload never triggers the shot.
 */
using UnityEngine;
using System.Collections;

public class Bandit_Hunter_Reload : MonoBehaviour {
	GameObject _shot;

	void Start () {
		_shot = GameObject.Find("Bandit_Hunter_Shot");
	}

	void CallAnimation(){
		transform.renderer.enabled = true;
		StartCoroutine(ReloadAni());
	}

	IEnumerator ReloadAni(){
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.1f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.1f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.1f);
		// A y offset of -0.5 selects the texture's second row.
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f, -0.5f);
		yield return new WaitForSeconds(0.1f);

		transform.renderer.enabled = false;
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		_shot.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}

	void CallStopRoop(){
		transform.renderer.enabled = false;
		StopAllCoroutines();
	}
}
