/*
 * Flips this object's texture offset through a four-column, two-row sprite sheet at 0.1 s a frame,
 * then hides the object and its first child if its collider has been switched off.
 */
using UnityEngine;
using System.Collections;

public class HermitCrab : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void CallAnimation()
	{
		StopAllCoroutines();
		StartCoroutine(HermitCrabAni());
	}
	
	IEnumerator HermitCrabAni()
	{
		for(int  y = 0 ; y<2 ; y++)
		{
			for(int x = 0 ; x<4 ; x++)
			{
				// The last cell (0.75, -0.5) is never shown: the offset goes back to the first
				// cell with no wait.
				if(y==1 && x==3)
				{
					transform.renderer.material.mainTextureOffset =  new Vector2(0,0);
				}
				else
				{
					transform.renderer.material.mainTextureOffset = new Vector2(0.25f*x,-0.5f*y);
					yield return new WaitForSeconds(0.1f);
				}
			}
		}

		if(transform.collider.enabled == false)
		{
			transform.renderer.enabled = false;
			transform.GetChild(0).renderer.enabled = false;
		}
		
	}
}
