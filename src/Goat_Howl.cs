/*
 * Plays the goat's howl, with its sound, on a 3x3 sprite sheet, then hands control to the next
 * goat pose. Animation events call Walked or Walked2 to record a value in walk, and call
 * CallAnimation to start the howl. When the howl ends, walk picks the follow-up: the bite pose's
 * first or second animation, or the breathing pose if walk is still 0.
 */
using UnityEngine;
using System.Collections;

public class Goat_Howl : MonoBehaviour {

	private GameObject _goat;
	private GameObject _goatBite;
	private GameObject _goatBreath;
	private GameObject _goatWalk;
	/// <summary>
	/// Holds 0, 1 or 2, and nothing in this class sets it back to 0 after Start, so once it is set,
	/// every later howl ends in the same bite call.
	/// </summary>
	private int walk;
	
	void Start()
	{
		walk = 0;
		_goat = GameObject.FindWithTag("Stage3_Goat");
		_goatBreath = GameObject.FindWithTag("Stage3_Goat_Breath");
		_goatBite = GameObject.FindWithTag("Stage3_Goat_Bite");
		_goatWalk = GameObject.FindWithTag("Stage3_Goat_Walk");
		
	}
	
	
	void Walked() // anim
	{
		walk = 1;
	}
	void Walked2() // anim
	{
		walk = 2;
	}
	/// <summary>
	/// StopAllCoroutines cuts off any howl still running, so two never step the offset at once. The
	/// frame is reset to the first cell, and this pose goes to z -7 while the other poses go to z
	/// 13.
	/// </summary>
	void CallAnimation() { // anim
		StopAllCoroutines();
		renderer.material.mainTextureOffset=new Vector2(0,0);
		transform.position= new Vector3(transform.position.x, transform.position.y, -7f);
		_goatBite.transform.position= new Vector3(_goatBite.transform.position.x, _goatBite.transform.position.y, 13f);
		_goatBreath.transform.position= new Vector3(_goatBreath.transform.position.x, _goatBreath.transform.position.y, 13f);
		_goatWalk.transform.position= new Vector3(_goatWalk.transform.position.x, _goatWalk.transform.position.y, 13f);
		StartCoroutine(GoatHowl());
	}
	
	/// <summary>
	/// Offsets step in thirds: six cells forward across the top two rows, then the pair (0,-0.667)
	/// and (0.333,-0.667) three times, then back through the earlier cells in reverse. The first
	/// frame holds 0.2 s and the other sixteen hold 0.1 s each, 1.8 s in all.
	/// </summary>
	IEnumerator GoatHowl() {
		SoundController.PlaySound(SoundController.GoatHowl);
	    	renderer.material.mainTextureOffset = new Vector2(0,0);
			yield return new WaitForSeconds(.2f);
			renderer.material.mainTextureOffset = new Vector2(0.333333f, 0);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.66666f,0);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0,-0.33333f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.33333f,-0.33333f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.66666f,-0.33333f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0,-0.66666f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.33333f,-0.66666f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0,-0.66666f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.33333f,-0.66666f);
			yield return new WaitForSeconds(.1f);	
			renderer.material.mainTextureOffset = new Vector2(0,-0.66666f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.33333f,-0.66666f);
			yield return new WaitForSeconds(.1f);	
			renderer.material.mainTextureOffset = new Vector2(0.66666f,-0.33333f);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.33333f,-0.33333f);
			yield return new WaitForSeconds(.1f);	
			renderer.material.mainTextureOffset = new Vector2(0,-0.33333f);
			yield return new WaitForSeconds(.1f);		
			renderer.material.mainTextureOffset = new Vector2(0.66666f,0);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset = new Vector2(0.33333f,0);
			yield return new WaitForSeconds(.1f);
			
			// DontRequireReceiver lets the message go out without an error if the target has no
			// method of that name.
			if(walk == 1)
			_goatBite.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver); // anim
			else if(walk == 2)
			_goatBite.SendMessage("CallAnimation2",SendMessageOptions.DontRequireReceiver); // anim
			else
			_goatBreath.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver); // anim
	}
}
