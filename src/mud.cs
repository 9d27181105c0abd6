/*
 * Animates the object's material by stepping its texture offset through a 3-by-2 grid of frames,
 * 0.2 s each, looping forever.
 */
using UnityEngine;
using System.Collections;

public class mud : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(Mud());
	}
	
	IEnumerator Mud () {
		for(int i=0 ; i<2 ; i++)
		{
			for(int j=0 ; j<3 ; j++)
			{
				transform.renderer.material.mainTextureOffset = 
					new Vector2(0.33333333f * j, -0.5f * i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		StartCoroutine(Mud ());
	}
}
