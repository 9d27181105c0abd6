/*
 * Plays the dragon's sprite-sheet animations by setting a material's texture offset to one cell at
 * a time, every 0.2 seconds. The idle loop runs on this object's own renderer and keeps going by
 * starting a fresh copy of itself at the end of each cycle. The hit, happy, angry and agree
 * sequences hide this renderer, show a separate object, step through that object's sheet, then
 * switch back and restart idle. CallDragonHit stops every running coroutine before it starts the
 * hit sequence, so no idle cycle overlaps it.
 */
using UnityEngine;
using System.Collections;

public class DragonIdle : MonoBehaviour
{

	/// <summary>
	/// Found by name in Start, after the idle coroutine has started; only the hit sequence reads
	/// it.
	/// </summary>
	GameObject _dragonHit;
	public GameObject Agree, Angry, Happy;

	// Use this for initialization
	void Start () {

		StartCoroutine(DragonIdleAni());
		_dragonHit = GameObject.Find("Dragon_Hit");

	}

	/// <summary>
	/// Seven frames of 0.2 s each, 1.4 s per cycle, on a sheet of 2 columns and 3 rows (x steps of
	/// 0.5, y steps of -1/3). The last three frames step back through earlier cells toward the
	/// first.
	/// </summary>
	IEnumerator DragonIdleAni() {

		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.333333f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f, -0.333333f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.666666f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.333333f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);

		// The next cycle runs as a new coroutine and this one ends right after, so one idle loop
		// runs at a time unless another method also starts one.
		StartCoroutine(DragonIdleAni());

	}

	void CallDragonHit() {

		// Without this, the old idle loop would keep restarting itself, and the idle started at
		// the end of the hit would run beside it.
		StopAllCoroutines();
		StartCoroutine(DragonHitAni());

	}

	IEnumerator DragonHitAni() {

		transform.renderer.enabled = false;
		_dragonHit.renderer.enabled = true;

		// Walks a 2×2 sheet row by row: (0,0), (0.5,0), (0,-0.5), (0.5,-0.5), 0.8 s in all. The
		// sound plays after the second frame's wait, as the third frame is about to show.
		for ( int i = 0 ; i < 2 ; i++ ) {
			for ( int j = 0 ; j < 2 ; j++ ) {
				_dragonHit.transform.renderer.material.mainTextureOffset = new Vector2(0.5f*j, -0.5f*i);
				yield return new WaitForSeconds(0.2f);
				if ( i == 0 && j == 1 ) {
					SoundController.PlaySound(SoundController.DragonArrowHit);
				}
			}
		}

		// Swap back to the idle renderer before restarting idle, so one of the two is visible at a
		// time.
		transform.renderer.enabled = true;
		_dragonHit.renderer.enabled = false;
		StartCoroutine(DragonIdleAni());
	}

	IEnumerator DragonHappyAni() {

		transform.renderer.enabled = false;
		Happy.renderer.enabled = true;

		// Six frames over 3 rows and 2 columns, 1.2 s in all.
		for ( int i = 0 ; i < 3 ; i++ ) {
			for ( int j = 0 ; j < 2 ; j++ ) {
				Happy.transform.renderer.material.mainTextureOffset = new Vector2(0.5f*j, -0.3333333f*i);
				yield return new WaitForSeconds(0.2f);
			}
		}

		transform.renderer.enabled = true;
		Happy.transform.renderer.enabled = false;
		StartCoroutine(DragonIdleAni());
	}

	IEnumerator DragonAngryAni() {

		transform.renderer.enabled = false;
		Angry.renderer.enabled = true;

		// Two frames from the top row, then the bottom row's two cells alternate three times:
		// eight frames, 1.6 s.
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0f,0f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0.5f,0f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		Angry.transform.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.5f);
		yield return new WaitForSeconds(0.2f);

		transform.renderer.enabled = true;
		Angry.transform.renderer.enabled = false;
		StartCoroutine(DragonIdleAni());

	}

	IEnumerator DragonAgreeAni() {

		transform.renderer.enabled = false;
		Agree.renderer.enabled = true;

		Agree.transform.renderer.material.mainTextureOffset = new Vector2(0f,0f);
		yield return new WaitForSeconds(0.2f);

		// Only the left column is used: y offsets 0, -1/3 and -2/3, three frames over 0.6 s.
		for ( int i = 1 ; i < 3 ; i++ ) {
			Agree.transform.renderer.material.mainTextureOffset = new Vector2(0f,-0.33333334f*i);
			yield return new WaitForSeconds(0.2f);
		}

		transform.renderer.enabled = true;
		Agree.transform.renderer.enabled = false;
		StartCoroutine(DragonIdleAni());
	}
}
