/*
 * Shows the crying tiger and loops its sprite by stepping the texture offset, while the trap
 * object plays its audio.
 */
using UnityEngine;
using System.Collections;

public class Tiger_Cry : MonoBehaviour {

    GameObject tigerTrap;

	void Start () {
        tigerTrap = GameObject.Find("Tiger_Trap");
	
	}
	
	void CallAnimation()
    {
        this.transform.renderer.enabled = true;
        StartCoroutine(TigerAni());
        tigerTrap.audio.Play();

    }

    IEnumerator TigerAni()
    {
        // Offsets 0.333 and 0.667 alternate every 0.2 s; the coroutine then restarts itself with
        // no exit.
        for (int i = 1; i < 3; i++)
        {
            this.transform.renderer.material.mainTextureOffset = new Vector2(0.333333f*i, 0);
            yield return new WaitForSeconds(0.2f);

        }
        StartCoroutine(TigerAni());
    }
}
