/*
 * Animates a pumpkin leaf by stepping its texture offset across a sprite sheet. CallAnimation
 * plays a short idle loop, and CutAnimation plays the cut sequence and then shows the
 * dropped-pumpkin object that matches the leaf's tag. Only the leaf tagged Stage3_Pumpkin_R_Leaf
 * passes each message on to the object tagged Stage3_Pumpkin.
 */
using UnityEngine;
using System.Collections;

public class PumpkinLeafScript : MonoBehaviour {

    GameObject _pumpkin;
    GameObject _leafR;
    GameObject _leafL;
    GameObject arrow;
    GameObject nextScene;
	void Start () {
        _pumpkin = GameObject.FindWithTag("Stage3_Pumpkin");
        _leafL = GameObject.Find("UI_DropPumpkin01");
        _leafR = GameObject.Find("UI_DropPumpkin02");
        arrow = GameObject.Find("ArrowRight");
        nextScene = GameObject.Find("NextScene");
	}

    void CallAnimation()
    {
        StartCoroutine(PumpkinLeafAni());
        if (gameObject.tag == "Stage3_Pumpkin_R_Leaf")
        {
            _pumpkin.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
        }
    }

    IEnumerator PumpkinLeafAni()
    {
        // Four cycles of x offsets 0 and 0.5 at 0.1 s per frame, 0.8 s in all.
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                transform.renderer.material.mainTextureOffset = new Vector2(0.5f * j, 0);
                yield return new WaitForSeconds(0.1f);
            }
        }
    }

    void CutAnimation()
    {
        // Stopping first ends any running idle loop, so its offsets cannot overwrite the cut
        // frames.
        StopAllCoroutines();
        StartCoroutine(CutPumpkinLeaf());
        if (gameObject.tag == "Stage3_Pumpkin_R_Leaf")
        {
            _pumpkin.SendMessage("CutAnimation", SendMessageOptions.DontRequireReceiver);
        }
    }

    IEnumerator CutPumpkinLeaf()
    {
        for (int i = 1; i < 9; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                // i from 1 to 8 gives y offsets from -0.2 down to -1.6, with two frames per row,
                // 1.6 s in all.
                transform.renderer.material.mainTextureOffset = new Vector2(0.5f * j, -0.2f * i);
                yield return new WaitForSeconds(0.1f);
            }
            if (i == 8)
            {
                // The leaf stops taking raycast hits once its last row is shown, before the
                // dropped pumpkin is enabled.
                transform.collider.enabled = false;
            }
        }
        if (gameObject.tag == "Stage3_Pumpkin_L_Leaf")
        {
            _leafL.collider.enabled = true;
            _leafL.renderer.enabled = true;
        }
        else if (gameObject.tag == "Stage3_Pumpkin_R_Leaf")
        {
            _leafR.collider.enabled = true;
            _leafR.renderer.enabled = true;
        }
	}
}
