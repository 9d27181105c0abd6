using UnityEngine;
using System.Collections;

public class TwisterHitArea : MonoBehaviour {


	GameObject obj;
	GameObject obj2;
	GameObject obj3;



	GameObject onule;

	
	
	
	
	
	GameObject tempObj1;
	GameObject tempObj2;
	GameObject tempObj3;
	GameObject tempObj4;

	int TwisterHitState;
	void Start () {
	

		obj = GameObject.FindWithTag ("Stage1_Twister");
		
		
		
		obj2 = GameObject.FindWithTag ("Stage1_Twister2");
		
		obj3 = GameObject.FindWithTag ("Stage1_Twister3");
		
		
		
		
		
		tempObj1 = GameObject.FindWithTag ("Stage1_SubTwister");
		tempObj2 = GameObject.FindWithTag ("Stage1_TwisterShadow");
		tempObj3 = GameObject.FindWithTag ("Stage1_SubTwister2");
		tempObj4 = GameObject.FindWithTag ("Stage1_SubTwister3");


		onule = GameObject.FindWithTag ("OnuleBox");
	}
	




	void CallAnimation(){



		// State 1 makes every later tap do nothing, so the sequence plays only once.
		if (TwisterHitState == 0) {

			StartCoroutine (TwisterHit ());
						
		} else if(TwisterHitState == 1) {


		}

	}



	/// <summary>
	/// Same timed sequence as ObjAnimationControl.TwisterHit, but it also moves the hero with
	/// SetOnulePos before the fade.
	/// </summary>
	IEnumerator TwisterHit(){

		// Set before the first yield, so a second tap in the same frame still sees state 1.
		TwisterHitState = 1;


		obj.animation.Stop ();
		
		
		obj.animation.Play ("Ani_Twister2");
		
		
		yield return new WaitForSeconds(0.4f);
		
		obj.animation.Stop ();
		
		obj.animation.Play ("Ani_Twister3");
		yield return new WaitForSeconds(0.8f);
		
		obj.animation.Stop ();
		obj.animation.Play ("Ani_Twister4");
		yield return new WaitForSeconds(0.2f);
		
		obj2.animation.Play ("Ani_Twister5");
		yield return new WaitForSeconds(0.2f);
		
		obj3.animation.Play ("Ani_Twister6");
		yield return new WaitForSeconds(1.0f);
		
		onule.SendMessage ("SetOnulePos", SendMessageOptions.DontRequireReceiver);


		tempObj1.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		tempObj2.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		tempObj3.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		tempObj4.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);


		// Hides the shadow at once, while the other sub-twisters fade over about 2 seconds.
		tempObj2.transform.renderer.enabled = false;
		



	}
}
