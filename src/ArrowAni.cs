/*
 * Plays an arrow's hit effect. It shows or hides its own renderer and passes a hit on to the
 * Dragon object. On CallArrowSpin it tells ArrowHit to animate while three ArrowSpin objects flash
 * one after another.
 */
using UnityEngine;
using System.Collections;

public class ArrowAni : MonoBehaviour {

	private GameObject _arrowHit;
	private GameObject _dragon;
	private GameObject[] _arrowSpin;

	// Use this for initialization
	void Start () 
	{
		_arrowHit = GameObject.Find("ArrowHit");
		_dragon = GameObject.Find ("Dragon");

		_arrowSpin = new GameObject[3];
		for(int i = 0; i < 3; i++)
		{
			_arrowSpin[i] = GameObject.Find("ArrowSpin0" + (i+1));
		}
	}

	void ArrowVisible()
	{
		transform.renderer.enabled = true;
	}

	void ArrowInvisible()
	{
		transform.renderer.enabled = false;
	}

	void DragonHit()
	{
		_dragon.SendMessage("CallDragonHit");
	}

	void CallArrowSpin()
	{
		StartCoroutine(ArrowSpin());
	}

	IEnumerator ArrowSpin()
	{
		_arrowHit.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

		for(int i = 0; i < 3; i++)
		{
			// Each spin object shows for 0.2 seconds and hides before the next one, so the three
			// take 0.6 seconds in all.
			_arrowSpin[i].transform.renderer.enabled = true;
			
			yield return new WaitForSeconds(0.2f);
			
			_arrowSpin[i].transform.renderer.enabled = false;
		}
	}
}
