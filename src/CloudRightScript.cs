/*
 * From Start, loops forever through five texture frames, 0.3 s each: U offsets 0, 0.33333 and
 * 0.66666 on the row at V 0, then U 0 and 0.33333 on the row at V -0.5.
 */
using UnityEngine;
using System.Collections;

public class CloudRightScript : MonoBehaviour 
{
	private void Start() 
	{
		CallAnimation();
	}
	
	private void CallAnimation()
	{
		StartCoroutine(CloudRightAni());
	}
	
	private IEnumerator CloudRightAni()
	{
		for(int i = 0; i < 5; i++)
		{
			if(i < 3)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0.33333f*i, 0f);
				yield return new WaitForSeconds(0.3f);
			}
			else if(i == 3)
			{	
				transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);	
				yield return new WaitForSeconds(0.3f);
			}
			else if( i == 4)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0.33333f, -0.5f);
				yield return new WaitForSeconds(0.3f);
			}
			if(i == 4)
			{
				// -1, so the increment starts the next cycle at frame 0.
				i = -1;
			}
		}
	}
}
