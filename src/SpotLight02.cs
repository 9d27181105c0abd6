/*
 * Answers CallAnimation by cycling its material through frames Light_1 to Light_10, 0.17 seconds
 * each, about 1.7 seconds, then hiding its renderer; this matches the timing of SpotLight01's own
 * loop.
 */
using UnityEngine;
using System.Collections;

public class SpotLight02 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void CallAnimation()
    {
        StartCoroutine(SpotLight02Ani());
    }

    IEnumerator SpotLight02Ani()
    {
        
        for (int i = 1; i < 11; i++)
        {
            transform.renderer.material.mainTexture = Resources.Load("Texture/Stage10/SpotLight/Light_" + i) as Texture2D;
            yield return new WaitForSeconds(0.17f);
        }
        transform.renderer.enabled = false;
        
    }
}
