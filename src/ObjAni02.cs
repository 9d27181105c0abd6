/*
 * Alternates the texture offset between y 0 and y -0.5 on a two-row sheet, six frames at 0.1 s
 * each, then hides this object and its first child if its collider is off.
 */
using UnityEngine;
using System.Collections;

public class ObjAni02 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void CallAnimation()
	{
		// A repeat call cuts off the running sequence and starts again from the first frame.
		StopAllCoroutines();
		StartCoroutine(ObjAni());
	}
	
	IEnumerator ObjAni()
	{
		for(int y = 0 ; y<3 ; y++)
		{
			for(int x = 0 ; x<2 ; x++)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0,-0.5f*x);
				yield return new WaitForSeconds(0.1f);
			}
		}
		
		if(transform.collider.enabled == false)
		{
			transform.renderer.enabled = false;
			transform.GetChild(0).renderer.enabled = false;
		}
	}
}
