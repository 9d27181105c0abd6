/*
 * Fades this object's material in and then flips between two pumpkin textures; CallAnimation
 * starts this and HideUI cuts it off.
 */
using UnityEngine;
using System.Collections;

public class PopUpPumpkin : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}

    void CallAnimation()
    {
        StartCoroutine(PumpkinAlpha());
    }

    /// <summary>
    /// StopAllCoroutines ends both the fade and the texture flip, since both run on this component,
    /// and alpha 0 hides the object again.
    /// </summary>
    void HideUI()
    {
        StopAllCoroutines();
        transform.renderer.material.color = new Color(1, 1, 1, 0);
    }

    IEnumerator PumpkinAlpha()
    {
        // Eleven steps take alpha from 0 to 1 at 0.1 s each, and after the last step a further 0.2
        // s passes before the flip starts.
        for (int i = 0; i <= 10; i++ )
        {
            transform.renderer.material.color = new Color( 1, 1, 1, 0.1f * i );
            yield return new WaitForSeconds(0.1f);
            if (i == 10)
            {
                yield return new WaitForSeconds(0.2f);
                StartCoroutine(PumpkinTextureChange());
            }
        }
    }

    IEnumerator PumpkinTextureChange()
    {
        // Three cycles of two frames at 0.2 s each, 1.2 s in all, ending on the second texture.
        for (int i = 0; i < 3; i++)
        {
            transform.renderer.material.mainTexture = Resources.Load("Texture/UI/000_popup_pumpkin_01") as Texture2D;
            yield return new WaitForSeconds(0.2f);
            transform.renderer.material.mainTexture = Resources.Load("Texture/UI/000_popup_pumpkin_02") as Texture2D;
            yield return new WaitForSeconds(0.2f);
        }
    }
}
