/*
 * Plays the twister hit sequence once when CallAnimation arrives. It runs the main twister's three
 * clips, then the second and third twisters, 2.6 s in all. Afterwards it moves OnuleBox through
 * SetOnulePos and fades the sub-twisters and shadow with ChangeAlpha.
 */
using UnityEngine;
using System.Collections;

public class TwisterHitArea : MonoBehaviour {


	GameObject _twister;
	GameObject _twister2;
	GameObject _twister3;



	GameObject onule;

	
	
	
	
	
	GameObject _subTwister;
	GameObject _twisterShadow;
	GameObject _subTwister2;
	GameObject _subTwister3;

	/// <summary>
	/// Starts at 0; TwisterHit sets it to 1 before its first wait, so any later CallAnimation
	/// message starts nothing.
	/// </summary>
	int TwisterHitState;
	void Start () {
	

		_twister = GameObject.FindWithTag ("Stage1_Twister");
		
		
		
		_twister2 = GameObject.FindWithTag ("Stage1_Twister2");
		
		_twister3 = GameObject.FindWithTag ("Stage1_Twister3");
		
		
		
		
		
		_subTwister = GameObject.FindWithTag ("Stage1_SubTwister");
		_twisterShadow = GameObject.FindWithTag ("Stage1_TwisterShadow");
		_subTwister2 = GameObject.FindWithTag ("Stage1_SubTwister2");
		_subTwister3 = GameObject.FindWithTag ("Stage1_SubTwister3");


		onule = GameObject.FindWithTag ("OnuleBox");
	}
	




	void CallAnimation(){



		if (TwisterHitState == 0) {

			StartCoroutine (TwisterHit ());
						
		} else if(TwisterHitState == 1) {


		}

	}



	IEnumerator TwisterHit(){

		TwisterHitState = 1;


		_twister.animation.Stop ();
		
		
		_twister.animation.Play ("Ani_Twister2");
		
		
		yield return new WaitForSeconds(0.4f);
		
		_twister.animation.Stop ();
		
		_twister.animation.Play ("Ani_Twister3");
		yield return new WaitForSeconds(0.8f);
		
		_twister.animation.Stop ();
		_twister.animation.Play ("Ani_Twister4");
		yield return new WaitForSeconds(0.2f);
		
		_twister2.animation.Play ("Ani_Twister5");
		yield return new WaitForSeconds(0.2f);
		
		_twister3.animation.Play ("Ani_Twister6");
		yield return new WaitForSeconds(1.0f);
		
		// Sent before the fades begin, so the box is already at its new spot while the twisters
		// vanish.
		onule.SendMessage ("SetOnulePos", SendMessageOptions.DontRequireReceiver);


		_subTwister.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		_twisterShadow.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		_subTwister2.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		_subTwister3.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);


		_twisterShadow.transform.renderer.enabled = false;
		



	}
}
