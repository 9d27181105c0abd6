/*
 * Swaps JangSang for its angry pose for about 2 s, then hands back. CallAnimation pushes JangSang
 * to z 10, brings this object to z -6, plays the angry breath sound and starts the coroutine. The
 * first run plays JangSangAngry and sets Stage3Interaction.textState and OnuleController._endCheck
 * to 1; later runs play JangSangAngryEat instead.
 */
using UnityEngine;
using System.Collections;

public class JangsangAngry : MonoBehaviour {

	private GameObject _jangSang;
	private GameObject _text;
	private GameObject _onuleBox;
	private bool _bite;
	
	// Use this for initialization
	void Start () {
		_bite = false;
		_jangSang = GameObject.FindWithTag("JangSang");
		_text = GameObject.FindWithTag("GameController");
		_onuleBox = GameObject.FindWithTag("OnuleBox");
	}

	void CallAnimation() { // anim
		_jangSang.transform.position = new Vector3(_jangSang.transform.position.x, _jangSang.transform.position.y, 10f);
		transform.position = new Vector3(transform.position.x, transform.position.y, -6f);
		StartCoroutine(JangSangAngry());
		SoundController.PlaySound(SoundController.AngryBreath);
	}
	
	IEnumerator JangSangAngry() {
	   renderer.material = Resources.Load("Materials/Stage3/Jangsang_Angry") as Material;
	   if(!_bite) {
		animation.Play("JangSangAngry");
		yield return new WaitForSeconds(2);
		Stage3Interaction.textState = 1;
		OnuleController._endCheck = 1;
		_bite = true;
	   }
	   else if (_bite)
	   {
		animation.Play("JangSangAngryEat");
		yield return new WaitForSeconds(2);
	   }
		
		transform.position = new Vector3(transform.position.x, transform.position.y, 10f);
		StopAllCoroutines();
		// GoatEat is sent before CallAnimation so that the loop JangSang restarts already loads
		// the Eat material.
		_jangSang.SendMessage("GoatEat",SendMessageOptions.DontRequireReceiver);
		_jangSang.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
	}

}
