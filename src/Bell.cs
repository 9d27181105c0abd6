/*
 * Animates the bell in two ways. CallAnimation restarts a shake that alternates this renderer with
 * two frames of bell04, with a sound chosen by StageManager.hit's name. CallBellDrop turns off the
 * collider and steps the fall through bell01, bell02 and bell03 at fixed heights. Once the bell
 * lands, it shows the shadow and sends CallSuprise to Horse. It then sets
 * Stage7Interaction.climbState to 1, enables ClimbArea and ArrowDown, and zeroes the StageManager
 * and OnuleController control values.
 */
using UnityEngine;
using System.Collections;

public class Bell : MonoBehaviour {

	public GameObject bell01;
	public GameObject bell02;
	public GameObject bell03;
	public GameObject bell04;
	public GameObject Horse;
	/// <summary>
	/// Found by name in Start, like _climbArea and _arrowDown, so Start must have run before a
	/// drop.
	/// </summary>
	GameObject bellShadow;
	GameObject _climbArea;
	GameObject _arrowDown;
	
	
	void Start () {
		bellShadow = GameObject.Find("Bell_Shadow");
		_climbArea = GameObject.Find("ClimbArea");
		_arrowDown = GameObject.Find("ArrowDown");
	}
	
	void Update () {
	
	}

	void CallBellDrop(){
		// A shake still running from a recent hit is stopped, so it does not redraw the bell
		// during the fall.
		StopAllCoroutines();
		transform.collider.enabled = false;
		bell04.renderer.enabled = false;
		transform.renderer.enabled = true;
		StartCoroutine(BellDrop());
	}

	IEnumerator BellDrop(){
		// Each step keeps x and z and sets a fixed height, with 0.1 s between steps; only the last
		// move also sets z to -1.
		transform.position = new Vector3(transform.position.x, 2.096014f, transform.position.z);
		yield return new WaitForSeconds(0.1f);
		transform.renderer.enabled = false;
		bell01.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		bell01.renderer.enabled = false;
		bell02.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		// bell02 moves to one height and then a lower one before bell03 takes over.
		bell02.transform.position = new Vector3(bell02.transform.position.x, 2.319896f, bell02.transform.position.z);
		yield return new WaitForSeconds(0.1f);
		bell02.transform.position = new Vector3(bell02.transform.position.x, 1.197068f, bell02.transform.position.z);
		yield return new WaitForSeconds(0.1f);
		bell02.renderer.enabled = false;
		bell03.renderer.enabled = true;
		SoundController.PlaySound (SoundController.BellDrop);
		bell03.transform.position = new Vector3(bell03.transform.position.x, 0.071264f, bell03.transform.position.z);
		bellShadow.renderer.enabled = true;
		Horse.SendMessage("CallSuprise", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.1f);
		bellShadow.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		bell03.transform.position = new Vector3(bell03.transform.position.x, 0.106012f, -1f);
		// These resets come last, after six 0.1 s waits (0.6 s), so control returns only once the
		// bell has landed.
		Stage7Interaction.climbState = 1;
		_climbArea.collider.enabled = true;
		_arrowDown.renderer.enabled = true;
		StageManager.control = 0;
		OnuleController.playerControl = 0;
		StageManager.control2 = 0;
	}

	void CallAnimation(){
		// Restarting rather than stacking keeps just one shake writing to the two renderers.
		StopAllCoroutines();
		StartCoroutine(BellTouch());
		// StageManager.hit must be set before this call; the name Bell01 picks the ring sound, any
		// other name the hit sound.
		if(StageManager.hit.transform.name == "Bell01"){
			SoundController.PlaySound(SoundController.Bell);
		}else{
			SoundController.PlaySound(SoundController.BellHit);
		}
	}

	/// <summary>
	/// Thirteen 0.2 s waits, 2.6 s in total, with bell04 alternating offsets 0 and 0.5. It ends
	/// with this renderer on and bell04 off.
	/// </summary>
	IEnumerator BellTouch(){
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		bell04.renderer.enabled = true;
		bell04.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;		
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		bell04.renderer.enabled = true;
		bell04.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;		
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		bell04.renderer.enabled = true;
		bell04.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		bell04.renderer.enabled = true;
		bell04.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;		
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		bell04.renderer.enabled = true;
		bell04.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;		
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		bell04.renderer.enabled = true;
		bell04.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = true;
		bell04.renderer.enabled = false;
		yield return new WaitForSeconds(0.2f);
	}
}
