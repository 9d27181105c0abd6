/*
 * Cycles three texture frames forever, shifting the offset a third every 0.4 seconds and
 * restarting the coroutine after each pass.
 */
using UnityEngine;
using System.Collections;

public class Exclamation : MonoBehaviour 
{	
	private void Start()
	{
        StartCoroutine(AniPlay());
	}

    IEnumerator AniPlay()
    {
        for (int j = 0; j < 3; j ++)
        {
            transform.renderer.material.mainTextureOffset = new Vector2(0.3333333f * j, 0);
            yield return new WaitForSeconds(0.4f);
        }

        StartCoroutine(AniPlay());
    }
}
