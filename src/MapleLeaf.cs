/*
 * When sent CallAnimation, swaps the renderer's texture through sixteen loaded frames, Maple_1 to
 * Maple_16, 0.09 seconds apart, then hides the renderer, about 1.44 seconds in all.
 */
using UnityEngine;
using System.Collections;

public class MapleLeaf : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
    }

    void CallAnimation()
    {
        StartCoroutine(MapleLeafAni());
    }

    IEnumerator MapleLeafAni()
    {
        
        for (int i = 1; i < 17; i++)
        {
            transform.renderer.material.mainTexture = Resources.Load("Texture/Stage10/SpotLight/Maple_" + i) as Texture2D;
            yield return new WaitForSeconds(0.09f);
        }
        transform.renderer.enabled = false;

    }
}
