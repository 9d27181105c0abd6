/*
 * Plays the goat's bite as a sprite-sheet animation by stepping the material's texture offset.
 * CallAnimation and CallAnimation2 both cancel any running animation, stop the goat's audio, reset
 * to the first frame, bring this object to z = -7 and push the howl, breath and walk objects to z
 * = 13. Each then runs a one-shot bite sequence that hands off to an endless BiteLoop. The second
 * entry also writes Stage3Interaction and OnuleController statics, and it clears
 * Jangsang._goatState when its sequence ends.
 */
using UnityEngine;
using System.Collections;

public class Goat_Bite : MonoBehaviour {

	private GameObject _jangSangAngry;
	private GameObject _goatBreath;
	private GameObject _goatWalk;
	private GameObject _goatHowl;

	private GameObject _goat;

	void Start () {
		_goatBreath = GameObject.FindWithTag("Stage3_Goat_Breath");
		_goatHowl = GameObject.FindWithTag("Stage3_Goat_Howl");
		_goatWalk = GameObject.FindWithTag("Stage3_Goat_Walk");
		_goat = GameObject.FindWithTag("Stage3_Goat");
		_jangSangAngry = GameObject.FindWithTag("JangSangAngry");
	}

	void CallAnimation() {
		// Cancels an earlier bite or loop so that two sequences never write the offset at the same
		// time.
		StopAllCoroutines();
		_goat.audio.Stop();
		// 이미지 셋팅 초기값 0,0
		renderer.material.mainTextureOffset = new Vector2(0,0);
		transform.position = new Vector3(transform.position.x, transform.position.y, -7);

		_goatHowl.transform.position = new Vector3(_goatHowl.transform.position.x, _goatHowl.transform.position.y, 13);
		_goatBreath.transform.position = new Vector3(_goatBreath.transform.position.x, _goatBreath.transform.position.y, 13);
		_goatWalk.transform.position = new Vector3(_goatWalk.transform.position.x, _goatWalk.transform.position.y, 13);
		_goatHowl.SendMessage("Walked",SendMessageOptions.DontRequireReceiver);
		StartCoroutine(GoatBite());
		SoundController.PlaySound2(transform);
	}

	void CallAnimation2() {
		StopAllCoroutines();
		_goat.audio.Stop();
		// 이미지 셋팅 초기값 0,0
		renderer.material.mainTextureOffset = new Vector2(0,0);
		transform.position = new Vector3(transform.position.x, transform.position.y, -7);
		
		_goatHowl.transform.position = new Vector3(_goatHowl.transform.position.x, _goatHowl.transform.position.y, 13);
		_goatBreath.transform.position = new Vector3(_goatBreath.transform.position.x, _goatBreath.transform.position.y, 13);
		_goatWalk.transform.position = new Vector3(_goatWalk.transform.position.x, _goatWalk.transform.position.y, 13);
		_goatHowl.SendMessage("Walked2",SendMessageOptions.DontRequireReceiver);
		Stage3Interaction.textState = 2;
		OnuleController._endCheck = 0;
		StartCoroutine(GoatBite2());
		SoundController.PlaySound2(transform);
	}

	IEnumerator GoatBite() {
		// Only the first bite path sends CallAnimation to JangSangAngry, and it does so before the
		// first frame is shown.
		_jangSangAngry.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.1f);
		// Walks a sheet of 3 columns by 4 rows: x steps by 1/3 per column and y by -1/4 per row,
		// so i = 2, j = 1 shows offset (0.333, -0.5). Twelve frames at 0.1 s take about 1.2 s.
		for(int i = 0; i < 4; i++) {
			for(int j = 0; j < 3; j++) {
				renderer.material.mainTextureOffset = new Vector2(0.33333f*j, -0.25f*i);
				yield return new WaitForSeconds(0.1f);
			}
		}
		// Clears all coroutines on this component before the loop starts, so only BiteLoop keeps
		// changing the offset.
		StopAllCoroutines();
		StartCoroutine(BiteLoop());
	}

	IEnumerator GoatBite2() {
		yield return new WaitForSeconds(0.1f);
		for(int i = 0; i < 4; i++) {
			for(int j = 0; j < 3; j++) {
				renderer.material.mainTextureOffset = new Vector2(0.33333f*j, -0.25f*i);
				yield return new WaitForSeconds(0.1f);
			}
		}
		// Cleared only after all twelve frames have played, about 1.3 s after CallAnimation2, and
		// before the loop begins.
		Jangsang._goatState = false;
		StopAllCoroutines();
		StartCoroutine(BiteLoop());
	}

	/// <summary>
	/// Repeats the last five cells of the sheet: row 2 columns 1 and 2, then row 3 columns 0 to 2,
	/// for 0.5 s per cycle.
	/// </summary>
	IEnumerator BiteLoop() {
		renderer.material.mainTextureOffset = new Vector2(0.33333f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		renderer.material.mainTextureOffset = new Vector2(0.66666f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		renderer.material.mainTextureOffset = new Vector2(0.0f, -0.75f);
		yield return new WaitForSeconds(0.1f);
		renderer.material.mainTextureOffset = new Vector2(0.33333f, -0.75f);
		yield return new WaitForSeconds(0.1f);
		renderer.material.mainTextureOffset = new Vector2(0.66666f, -0.75f);
		yield return new WaitForSeconds(0.1f);
		// Starts a fresh copy of itself instead of looping in place, so it keeps running until a
		// CallAnimation entry calls StopAllCoroutines.
		StartCoroutine(BiteLoop());
	}
}
