/*
 * Loops a swaying animation on whichever of the two linen objects this is attached to, chosen by
 * name. Each pass loads textures 1 to 13 at 0.2 seconds per frame, 2.6 seconds in all, then resets
 * to frame 1 and starts a fresh pass.
 */
using UnityEngine;
using System.Collections;

public class LinenAni : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (LinenAniPlay());
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void CallAnimation()
	{

	}

	IEnumerator LinenAniPlay()
	{
		if(transform.name == "HolyTree_Linen_Left")
		{
			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Left_1") as Texture2D;
			
			for(int i = 1; i < 14; i++)
			{
				transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Left_" + i) as Texture2D;
				
				yield return new WaitForSeconds(0.2f);
			}


			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Left_1") as Texture2D;
		}
		else if(transform.name == "HolyTree_Linen_Right")
		{
			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Right_1") as Texture2D;

			for(int i = 1; i < 14; i++)
			{
				transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Right_" + i) as Texture2D;

				yield return new WaitForSeconds(0.2f);

			}

			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Right_1") as Texture2D;
		}

		// Starting a new coroutine before this one returns is what repeats the loop.
		StartCoroutine (LinenAniPlay ());
	}
}
