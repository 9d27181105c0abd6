/*
 * Plays the trap snapping shut on each call while trap is false. If the tiger has not been freed
 * by the end, it shows the crying tiger and hides the trap.
 */
using UnityEngine;
using System.Collections;

public class Tiger_Trap : MonoBehaviour {

	private GameObject _cry;
	public static bool trap;

	// Use this for initialization
	void Start () 
	{
		trap = false;
		_cry = GameObject.Find("Tiger_Cry");
	}

	void CallAnimation()
	{
		if(!trap)
		{
			transform.collider.enabled = true;
			StartCoroutine(TigerTrap());
		}
	}

	IEnumerator TigerTrap()
	{
		for(int i = 0; i < 2; i++)
		{
			if(i == 0)
			{
				// Row 0 starts at column 1, so 5 + 6 = 11 frames of a six-column sheet play, 1.65
				// seconds in all.
				for(int j = 1; j < 6; j++)
				{
					transform.renderer.material.mainTextureOffset = new Vector2(0.1666666f * j, -0.5f * i);
					yield return new WaitForSeconds(0.15f);
				}
			}
			else if(i == 1)
			{
				for(int j = 0; j < 6; j++)
				{
					transform.renderer.material.mainTextureOffset = new Vector2(0.1666666f * j, -0.5f * i);
					yield return new WaitForSeconds(0.15f);
				}
			}
		}

		if(!Tiger_Release._release)
		{
			_cry.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			transform.renderer.enabled = false;
		}
	}
}
