/*
 * Plays a looping idle breathing animation by stepping the texture offset across a 2x2 sprite
 * sheet, and lets this pose become the visible goat pose. Start finds the other pose objects by
 * tag and starts the loop, and CallAnimation does not restart it.
 */
using UnityEngine;
using System.Collections;

public class Goat_Breath : MonoBehaviour {

	private GameObject _goat;
	private GameObject _goatBite;
	private GameObject _goatHowl;
	private GameObject _goatWalk;

	// Use this for initialization
	void Start () {
		_goat = GameObject.FindWithTag("Stage3_Goat");
		_goatHowl = GameObject.FindWithTag("Stage3_Goat_Howl");
		_goatBite = GameObject.FindWithTag("Stage3_Goat_Bite");
		_goatWalk = GameObject.FindWithTag("Stage3_Goat_Walk");

		StartCoroutine(GoatBreath());
	}
	
	/// <summary>
	/// Switches the visible pose by depth: this object goes to z -7, and the bite, howl and walk
	/// poses go to z 13.
	/// </summary>
	void CallAnimation() {
		transform.position= new Vector3(transform.position.x, transform.position.y, -7f);
		_goatBite.transform.position= new Vector3(_goatBite.transform.position.x, _goatBite.transform.position.y, 13f);
		_goatHowl.transform.position= new Vector3(_goatHowl.transform.position.x, _goatHowl.transform.position.y, 13f);
		_goatWalk.transform.position= new Vector3(_goatWalk.transform.position.x, _goatWalk.transform.position.y, 13f);
		
	}
	
	
	IEnumerator GoatBreath() {
		for(int i = 0; i < 4; i++) {
		    renderer.material.mainTextureOffset = new Vector2(0,0);
			yield return new WaitForSeconds(.2f);
			renderer.material.mainTextureOffset = new Vector2(.5f,0);
			yield return new WaitForSeconds(.2f);
			renderer.material.mainTextureOffset = new Vector2(0,-.5f);
			yield return new WaitForSeconds(.2f);
			renderer.material.mainTextureOffset = new Vector2(.5f,-.5f);
			yield return new WaitForSeconds(.2f);
			
			// Setting i back to 0 (then i++ makes it 1) keeps i < 4 true, so the 0.8 s four-frame
			// cycle never ends.
			if(i==3) {
			   i=0;
			}

		}
	}
}
