using UnityEngine;
using System.Collections;

public class CloudLeftAniScript : MonoBehaviour 
{
	private void Start() 
	{
		CallAnimation();
	}
	
	private void CallAnimation()
	{
		StartCoroutine(CloudLeftAni());
	}
	
	/// <summary>
	/// Steps through five frames in 0.2 UV steps, about 0.255 s each, and loops from frame 0.
	/// </summary>
	private IEnumerator CloudLeftAni()
	{
		for(int i = 0; i < 5; i++)
		{
			transform.renderer.material.mainTextureOffset = new Vector2(0.2f * i, 0F); 
            yield return new WaitForSeconds(0.255f);
			if(i == 4)
				{
					i = -1;
				}
		}
	}
}
