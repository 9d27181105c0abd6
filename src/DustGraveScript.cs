/*
 * On CallAnimation, runs the grave event. It sets OnuleController.playerControl to 1 and
 * StageManager.control to 2, plays spawn and a sand sound, and places OnuleBox at a fixed spot,
 * lowering it 3 s later. It then plays the grave animation and asks UI_Glove to drop the glove.
 * Finally it turns off the grave's collider, shows the shadow and arrow, and sets both controls
 * back to 0. EnableDustGrave, which TwisterAlphaChange sends, shows the grave again.
 */
using UnityEngine;
using System.Collections;

public class DustGraveScript : MonoBehaviour {

	GameObject onule;
	GameObject onuleBox;

	GameObject _uiGlove;



	/// <summary>
	/// Becomes true once the event starts; Start clears it on each scene load.
	/// </summary>
	public static bool _grave;




	void Start () {
		onule = GameObject.FindWithTag ("Onule");
		onuleBox = GameObject.FindWithTag ("OnuleBox");

		_uiGlove = GameObject.Find ("UI_Glove");

		_grave = false;
	}
	


	void CallAnimation(){


		_grave = true;
		OnuleController.playerControl = 1;
		StageManager.control = 2;

		StartCoroutine(DustGraveAni());
		SoundController.PlaySound(SoundController.Sand);
		onule.animation.CrossFade ("spawn");
	}




	IEnumerator DustGraveAni(){
		Stage1_Onule_Interect.ArrowDown2.renderer.enabled = false;

		yield return new WaitForSeconds(0.3f);



		onuleBox.transform.position = new Vector3(1.991764f, -1.25464f, -8f);
		yield return new WaitForSeconds(2.7f);
		
		onuleBox.transform.position -= new Vector3(0,0.05f,0);
		onuleBox.transform.position = new Vector3(1.991764f, -1.60464f, -8f);



		animation.Play ("DustGraveAni");
		_uiGlove.SendMessage ("CallAnimation",SendMessageOptions.DontRequireReceiver);


		yield return new WaitForSeconds(0.8f);

		// This runs about 3.8 s after the tap (0.3 + 2.7 + 0.8); turning the collider off stops a
		// second tap from restarting the event.
		collider.renderer.collider.enabled = false;






		transform.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.5f);
		transform.position = new Vector3(transform.position.x, transform.position.y, -1);



		onuleBox.transform.FindChild ("Onule_Shadow").renderer.enabled = true;

		Stage1_Onule_Interect.ArrowDown2.renderer.enabled = true;

		onuleBox.SendMessage("ArrowPosGloves", SendMessageOptions.DontRequireReceiver);

		OnuleController.playerControl = 0;
		StageManager.control = 0;


	}



	void EnableDustGrave(){
		
		renderer.enabled = true;
		collider.renderer.collider.enabled = true;
		
	}

}
