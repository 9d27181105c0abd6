/*
 * Loops a three-frame snail texture next to the SnailAni clip until AniPlay runs. The object then
 * moves toward the point (1, -3.5) while SnailRoll plays, and on arrival the first loop resumes
 * after half a second.
 */
using UnityEngine;
using System.Collections;

public class SnailScript : MonoBehaviour {

    GameObject Snail;

    bool _snailFall;

	// Use this for initialization
	void Start ()
    {
        _snailFall = false;
        // Textures go to the object tagged Stage3_Snail, while movement and clips use this
        // object's own transform.
        Snail = GameObject.FindWithTag("Stage3_Snail");
        animation.Play("SnailAni");
        StartCoroutine( SnailAni() );
	}
	
	// Update is called once per frame
	void Update ()
    {
        // While _snailFall is set, each frame starts a new SnailFall step and restarts SnailRoll.
        if (_snailFall)
        {
            SnailFallCall();
        }
	}

    void SnailFallCall()
    {
        StartCoroutine( SnailFall() );
        animation.Play("SnailRoll");
    }

    IEnumerator SnailAni()
    {
        for (int i = 0; i < 3; i++)
        {
            Snail.transform.renderer.material.mainTextureOffset = new Vector2(0, -0.333333f * i);
            yield return new WaitForSeconds(0.2f);
            // Setting i to -1 lets the increment bring it back to 0, so the offsets 0, -0.333 and
            // -0.667 repeat every 0.6 s until stopped.
            if (i == 2)
            {
                i = -1;
            }
        }
    }

    void AniPlay()
    {
        animation.Stop();
        StopAllCoroutines();
        Snail.transform.renderer.material.mainTextureOffset = new Vector2(0, -0.666666f);
        _snailFall = true;
    }

    IEnumerator SnailFall()
    {
        if (Vector2.Distance(new Vector2(1, -3.5f), transform.position) > 0.1f)
        {
            // Moves 2 units per second scaled by Time.smoothDeltaTime, then pins z to -15 because
            // the step is computed in 2D.
            transform.position = Vector2.MoveTowards(transform.position, new Vector2(1, -3.5f), 2.0f * Time.smoothDeltaTime);
            transform.position = new Vector3(transform.position.x, transform.position.y, -15);
            yield return new WaitForSeconds(0.1f);
        }
        else if (Vector2.Distance(new Vector2(1, -3.5f), transform.position) <= 0.1f)
        {
            // Within 0.1 units the fall ends: clearing the flag stops Update from starting steps,
            // and SnailAni2 is started after StopAllCoroutines so that call cannot end it.
            _snailFall = false;
            transform.eulerAngles = new Vector3(0, 0, 0);
            StopAllCoroutines();
            StartCoroutine(SnailAni2());
        }
    }

    IEnumerator SnailAni2()
    {
        animation.Stop();
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(SnailAni());
        animation.Play("SnailAni");
    }
}
