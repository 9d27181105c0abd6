/*
 * Frees the trapped tiger. It hides the crying and trap sprites, shows this one and drops the rope
 * item. It then plays nine frames of a sheet with five columns and two rows before marking the
 * trap sprung and starting the happy tiger.
 */
using UnityEngine;
using System.Collections;

public class Tiger_Release : MonoBehaviour {

	private GameObject _tigerCry, _tigerTrap, _tigerHappy;
	private GameObject _uiRope;

	public static bool _release;

	// Use this for initialization
	void Start () 
	{
		_release = false;
		_tigerCry = GameObject.Find("Tiger_Cry");
		_tigerTrap = GameObject.Find("Tiger_Trap");
		_tigerHappy = GameObject.Find("Tiger_Happy");
		_uiRope = GameObject.Find("UI_Rope");

	}

	void CallAnimation()
	{
		StartCoroutine(TigerRelease());
		_tigerCry.renderer.enabled = false;

		_tigerTrap.renderer.enabled = false;
		_tigerTrap.collider.enabled = false;
		_tigerTrap.audio.Stop();

		transform.renderer.enabled = true;

		// Tiger_Trap reads this after its own animation to decide whether to show the crying
		// tiger.
		_release = true;
	}

	IEnumerator TigerRelease()
	{
		_uiRope.renderer.enabled = true;
		_uiRope.collider.enabled = true;
		_uiRope.animation.Play("Stage5RopeDrop");

		for(int i = 0; i < 2; i++)
		{

			for(int j = 0; j < 5; j++)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0.2f * j, -0.5f * i);
				yield return new WaitForSeconds(0.15f);

				// Breaking after the fourth frame of the second row gives 5 + 4 = 9 frames, 1.35
				// seconds in all.
				if(i == 1 && j == 3)
				{
					break;
				}
			}
			
		}

		// Setting trap makes Tiger_Trap.CallAnimation ignore any later call.
		Tiger_Trap.trap = true;
		_tigerHappy.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}
}
