/*
 * Animates five fairy sprites at once by stepping each fairy's material texture offset through the
 * frames of a sprite sheet. Start launches five independent coroutines. Each one plays one cycle
 * and then starts a fresh copy of itself, so every fairy keeps looping while this component runs.
 */
using UnityEngine;
using System.Collections;

public class FairyControl : MonoBehaviour {
	
	public GameObject Fairy01;
	public GameObject Fairy02;
	public GameObject Fairy03;
	public GameObject Fairy04;
	public GameObject Fairy05;
	
	// Use this for initialization
	void Start () {
		FairyDance ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FairyDance()
	{
		StartCoroutine(FairyDanceAni1());
		StartCoroutine(FairyDanceAni2());
		StartCoroutine(FairyDanceAni3());
		StartCoroutine(FairyDanceAni4());
		StartCoroutine(FairyDanceAni5());
	}
	
	IEnumerator FairyDanceAni1()
	{
		// Two passes over a two-row sheet give offsets 0, -0.5, 0, -0.5 with waits of 0.2, 0.2,
		// 0.2 and 0.1 seconds, so one full cycle lasts 0.7 seconds.
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 2; j++)
			{
				Fairy01.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f * j);
				if(i==1 && j==1)
				{
					yield return new WaitForSeconds(0.1f);
				}
				else
				{
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
		// The new copy starts only after this cycle's loops finish, so copies do not pile up for
		// the same fairy.
		StartCoroutine(FairyDanceAni1());
	}
	
	IEnumerator FairyDanceAni2()
	{
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 2; j++)
			{
				Fairy02.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f * j);
				if(i==1 && j==1)
				{
					yield return new WaitForSeconds(0.1f);
				}
				else
				{
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
		StartCoroutine(FairyDanceAni2());
	}
	
	IEnumerator FairyDanceAni3()
	{
		// This sheet has three rows. Steps 0 to 2 move by a third of the height (0, -0.333,
		// -0.667), and step 3 shows the last row again for 0.1 s. That row stays up for 0.3 s, and
		// the cycle also lasts 0.7 s.
		for(int i = 0; i < 4; i++)
		{
			if(i == 3)
			{
				Fairy03.renderer.material.mainTextureOffset = new Vector2(0f, -0.6666667f);
				yield return new WaitForSeconds(0.1f);
			}
			else
			{
				Fairy03.renderer.material.mainTextureOffset = new Vector2(0f, -0.333333f*i);
				yield return new WaitForSeconds(0.2f);
			}
			
		}
		StartCoroutine(FairyDanceAni3());
	}
	
	IEnumerator FairyDanceAni4()
	{
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 2; j++)
			{
				Fairy04.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f * j);
				if(i==1 && j==1)
				{
					yield return new WaitForSeconds(0.1f);
				}
				else
				{
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
		StartCoroutine(FairyDanceAni4());
	}
	
	IEnumerator FairyDanceAni5()
	{
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 2; j++)
			{
				Fairy05.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f * j);
				if(i==1 && j==1)
				{
					yield return new WaitForSeconds(0.1f);
				}
				else
				{
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
		StartCoroutine(FairyDanceAni5());
	}
}
