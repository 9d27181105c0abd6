/*
 * Animates the fairy's three figures by stepping texture offsets over sprite sheets in coroutines.
 * Start begins the crying loop. CallSmileAni stops every coroutine on this component and switches
 * the outer figures to a smiling loop, while CallSmileAniMiddle does the same for the middle
 * figure. CallGiveAni plays the middle figure's give sheet once, then its return sheet, then drops
 * the hammer field and goes back to smiling.
 */
using UnityEngine;
using System.Collections;

public class TaoistFairy : MonoBehaviour {
	
	public GameObject TaoistFairy1;
	public GameObject TaoistFairy2;
	public GameObject TaoistFairy3;
	public GameObject TaoistFairy1Smile;
	public GameObject TaoistFairy2Smile;
	public GameObject TaoistFairy3Smile;
	public GameObject TaoistFairy2Give;
	public GameObject TaoistFairy2Return;
	public static bool cry;
	private GameObject _hammerField;
	// Use this for initialization
	void Start ()
    {
        _hammerField = GameObject.Find("UI_HammerField");

        StartCoroutine(TaoistFairyCry());
		cry = true;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	IEnumerator TaoistFairyCry()
    {
		
		// Loops by starting a fresh copy of itself at the last cell (j 2, i 4) and then ending.
		// Each pass therefore shows 14 of the 15 cells of a 5x3 sheet, 0.2 s each, about 2.8 s;
		// StopAllCoroutines in CallSmileAni ends it.
		for(int j = 0; j < 3; j++)
		{
			for(int i = 0; i < 5; i++)
			{
				if(j == 2 && i == 4)
				{
					StartCoroutine(TaoistFairyCry());
				} else {
					TaoistFairy1.renderer.material.mainTextureOffset = new Vector2(0.2f * i, -0.33333334f * j);
					TaoistFairy2.renderer.material.mainTextureOffset = new Vector2(0.2f * i, -0.33333334f * j);
					TaoistFairy3.renderer.material.mainTextureOffset = new Vector2(0.2f * i, -0.33333334f * j);
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
	}
	//말랑
	void CallSmileAni()
    {
		// Stops the crying loop along with any other coroutine this component is running before
		// the smile starts.
		StopAllCoroutines();
        TaoistFairy1.renderer.enabled = false;
        TaoistFairy3.renderer.enabled = false;
        TaoistFairy1Smile.renderer.enabled = true;
        TaoistFairy3Smile.renderer.enabled = true;
        StartCoroutine(SmileAniPlay());
    }
	
	IEnumerator SmileAniPlay()
    {
		
		// Same self-restart as the crying loop: each pass shows 7 of the 8 cells of a 4x2 sheet on
		// both outer smile figures.
		for(int j = 0; j < 2; j++)
		{
			for(int i = 0; i < 4; i++)
			{
				if(j == 1 && i == 3)
				{
					StartCoroutine(SmileAniPlay());
				}
				else
				{
					TaoistFairy1Smile.renderer.material.mainTextureOffset = new Vector2(0.25f * i, -0.5f * j);
			        TaoistFairy3Smile.renderer.material.mainTextureOffset = new Vector2(0.25f * i, -0.5f * j);
			        yield return new WaitForSeconds(0.2f);
				}
			}
		}
	}
	//중앙말랑
	void CallSmileAniMiddle()
	{
		TaoistFairy2.renderer.enabled = false;
		TaoistFairy2Give.renderer.enabled = false;
		TaoistFairy2Return.renderer.enabled = false;
        TaoistFairy2Smile.renderer.enabled = true;
             StartCoroutine(SmileAniMiddlePlay());
	}
	
	IEnumerator SmileAniMiddlePlay()
    {
	
		// Same self-restart: each pass shows 11 of the 12 cells of a 4x3 sheet, 0.2 s each.
		for(int j = 0; j < 3; j++)
		{
			for(int i = 0; i < 4; i++)
			{
			
				if(j == 2 && i == 3)
				{
					StartCoroutine(SmileAniMiddlePlay());
				}
				else
				{
					TaoistFairy2Smile.renderer.material.mainTextureOffset = new Vector2(0.25f * i, -0.33333334f * j);
			        
			        yield return new WaitForSeconds(0.2f);
				}
			}
		}
	}
	//주다
	void CallGiveAni()
	{
        TaoistFairy2.renderer.enabled = false;
		TaoistFairy2Return.renderer.enabled = false;
        TaoistFairy2Smile.renderer.enabled = false;
        TaoistFairy2Give.renderer.enabled = true;
             StartCoroutine(GiveAniPlay());
	}
	
	IEnumerator GiveAniPlay()
    {
	
		// Plays all eight cells of the 4x2 give sheet once, 1.6 s. It then starts the return
		// animation and reveals the hammer field with its collider and drop animation.
		for(int j = 0; j < 2; j++)
		{
			for(int i = 0; i < 4; i++)
			{
				TaoistFairy2Give.renderer.material.mainTextureOffset = new Vector2(0.25f * i, -0.5f * j);
			    yield return new WaitForSeconds(0.2f);
			}
		}
		TaoistFairy2Give.renderer.enabled = false;
        CallReturnAni();
        _hammerField.renderer.enabled = true;
        _hammerField.collider.enabled = true;
        _hammerField.animation.Play("HammerDropAni");
	}
	
	//돌려줌
	void CallReturnAni()
	{
        TaoistFairy2.renderer.enabled = false;
        TaoistFairy2Give.renderer.enabled = false;
        TaoistFairy2Smile.renderer.enabled = false;
		TaoistFairy2Return.renderer.enabled = true;
		StartCoroutine(ReturnAni());
	}
	
	IEnumerator ReturnAni()
	{

		// Shows five of the six cells of a 3x2 sheet. At the last cell it hides the return figure
		// and switches to the middle smile. After the loops it turns off the middle figure's
		// collider and calls CallSmileAniMiddle a second time.
		for(int j = 0; j < 2; j++)
		{
			for(int i = 0; i < 3; i++)
			{
				if(j == 1 && i == 2)
				{
					TaoistFairy2Return.renderer.enabled = false;
       				CallSmileAniMiddle();
				}
				else
				{
					TaoistFairy2Return.renderer.material.mainTextureOffset = new Vector2(0.33333334f * i, -0.5f  * j);
				    yield return new WaitForSeconds(0.2f);
				}
					
			}
		}
       	TaoistFairy2.collider.enabled = false;
       	CallSmileAniMiddle();
	}
}
