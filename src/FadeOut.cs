/*
 * Caches two named scene objects on Awake; CallAnimation shows their renderers, then plays
 * "FadeOut".
 */
using UnityEngine;

public class FadeOut : MonoBehaviour
{
    GameObject _fadeOut;
    GameObject _fadeOut2;

    void Awake ()
    {
        _fadeOut	= GameObject.Find("FadeOut2");
        _fadeOut2	= GameObject.Find("FadeOutSample");
    }

    void CallAnimation ()
    {
        // Both objects must have been found in Awake; a missing one makes this throw.
        _fadeOut.renderer.enabled	= true;
        _fadeOut2.renderer.enabled	= true;
		
        animation.Play("FadeOut") ;
    }
}
