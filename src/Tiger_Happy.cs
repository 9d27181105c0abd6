/*
 * Shows the freed tiger's happy sprite sequence, then switches to the running tiger, dropping the
 * garlic and enabling the rope.
 */
using UnityEngine;
using System.Collections;

public class Tiger_Happy : MonoBehaviour
{

    GameObject _cry;
    GameObject _release;
    GameObject _trap;
    GameObject _run;
    GameObject _bamb;
    
    GameObject _uiGarlic;
    GameObject _uiStone;
    GameObject _uiRope;

    void Start()
    {
        _uiGarlic = GameObject.Find("UI_Garlic");
        _uiStone = GameObject.Find("UI_SmallStone");
        _cry = GameObject.Find("Tiger_Cry");
        _release = GameObject.Find("Tiger_Release");
        _run = GameObject.Find("Tiger_Run");
        _trap = GameObject.Find("Tiger_Trap");
        _bamb = GameObject.Find("Bambusoideae2");
        _uiRope = GameObject.Find("UI_Rope");
    }

    void CallAnimation()
    {
        // Hides the trap, crying and release sprites behind this one and shows the bamboo.
        this.transform.renderer.enabled = true;
        StartCoroutine(TigerHappy());
        _cry.renderer.enabled = false;
        _release.renderer.enabled = false;
        _trap.renderer.enabled = false;
        _bamb.renderer.enabled = true;

    }

    IEnumerator TigerHappy()
    {
        // After 6 s the 4-by-2 sheet steps every 0.1 s, at 0.25 per column and -0.5 for the second
        // row. The break at k 1, i 2 stops after 4 + 3 = 7 frames.
        yield return new WaitForSeconds(6f);
        SoundController.PlaySound(SoundController.TigerHappy);
        for (int k = 0; k < 2; k++)
        {
            for (int i = 0; i < 4; i++)
            {
                this.transform.renderer.material.mainTextureOffset = new Vector2(0.25f *i, -0.5f *k);
                yield return new WaitForSeconds(0.1f);
                if (k == 1 && i == 2)
                {
                    break;
                }
            }
        }
        // Ends the control2 lock that Stage5Interect.Stage5TigerRelease set.
        StageManager.control2 = 0;
        RunCall();
    }

    void RunCall()
    {
        this.transform.renderer.enabled = false;
        _run.renderer.enabled = true;
        _run.SendMessage("ReStartRun", SendMessageOptions.DontRequireReceiver);
        Tiger_Run._start = 2;
        Tiger_Run._garlic = -0.5f;

        _uiGarlic.renderer.enabled = true;
        _uiGarlic.collider.enabled = true;
        _uiGarlic.animation.Play("DropAni");
        StartCoroutine(EnableRope());
        // Multiplying the x scale by -1 mirrors the running sprite, and each call toggles it. x is
        // then fixed at -0.35502.
        _run.transform.localScale = new Vector3(_run.transform.localScale.x * -1, _run.transform.localScale.y, _run.transform.localScale.z);
        _run.transform.position = new Vector3(-0.35502f, _run.transform.position.y, _run.transform.position.z);

    }

    IEnumerator EnableRope()
    {
        // The rope collider turns on 0.1 s after the garlic drops.
        yield return new WaitForSeconds(0.1f);
        _uiRope.collider.enabled = true;
    }

}
