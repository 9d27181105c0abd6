/*
 * Loops a seven-texture sprinkler animation, 1.05 seconds per pass, and toggles it on each
 * CallAnimation. Sprinkler_Left starts 0.5 seconds after Sprinkler_Right, so the two run out of
 * step; any other name does not start in Start.
 */
using UnityEngine;
using System.Collections;

public class Sprinkler : MonoBehaviour {

	private bool _SprinklerEnable;

	// Use this for initialization
	void Start () 
	{
		_SprinklerEnable = true;
		SprinklerDelay ();
	}

	void SprinklerDelay()
	{
		if(transform.name == "Sprinkler_Left")
		{
			StartCoroutine(Delay());
		}
		else if(transform.name == "Sprinkler_Right")
		{
			StartCoroutine(SprinklerAni());
		}
	}

	IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(SprinklerAni());
	}

	void CallAnimation()
	{
		// The flag starts true, so the first call turns the sprinkler off.
		if(_SprinklerEnable)
			_SprinklerEnable = false;
		else if(!_SprinklerEnable)
			_SprinklerEnable = true;

		SprinklerPlay();
	}

	void SprinklerPlay()
	{
		if(_SprinklerEnable)
		{
			StartCoroutine(SprinklerAni());
		}
		else if(!_SprinklerEnable)
		{
			// Stopping also cancels a pending start delay, and the sprinkler rests on its first
			// texture.
			StopAllCoroutines();
			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/Sprinkler_01") as Texture2D;
		}

	}

	IEnumerator SprinklerAni()
	{
		for(int i = 1; i < 8; i++)
		{
			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/Sprinkler_0" + i) as Texture2D;
			yield return new WaitForSeconds(0.15f);
			
			
		}

		StartCoroutine (SprinklerAni ());
	}
}
