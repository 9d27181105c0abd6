/*
 * Runs the stage's scripted interactions as message handlers: footstep loops, the holy tree and
 * falling linen, picking up the linen, the snowshoes, the mud area and the move to Stage7. The
 * handlers share the two hero models in OnuleController, which are always animated together. They
 * also share the StageManager control flags and this object's Animation and AudioSource. Each
 * StopAllCoroutines here ends every loop on this component at once, so footsteps, walk sounds and
 * pending delays stop together.
 */
using UnityEngine;
using System.Collections;

public class Stage6Interact : MonoBehaviour {

	private GameObject _footR, _footL;
	private GameObject _holyTreeLeaf, _holyTreeDrop;
	private GameObject _onule;
	private GameObject _uiLinen, _uiLinenInv;
	private GameObject _snowShoes;
	private GameObject _mudDown, _mudBubble;
	private GameObject _loading;
	private GameObject _onule2, _arrowDown;
	private GameObject _rain;

	private Transform _onuleBody, _onuleHair;
	private Transform _onule2Body, _onule2Hair;

	/// <summary>
	/// Stays false until EquipSnowShose runs; GoMudArea reads it to choose between MudAreaMove and
	/// MudAreaMoveTrue.
	/// </summary>
	private bool _enableMove;

	Material tempMaterial;
	Material tempMaterial2;


	void Awake()
	{
		// Sets the texture on the loaded material asset itself rather than on a renderer's copy,
		// so whatever uses that material picks it up.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J26J32_Stage7") as Texture2D;

		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C26C32_Stage7") as Texture2D;
	}

	// Use this for initialization
	void Start () 
	{
		_footR = GameObject.Find("OnuleFootStepBox1");
		_footL = GameObject.Find("OnuleFootStepBox2");
		_holyTreeLeaf = GameObject.Find ("HolyTree_Leaf");
		_holyTreeDrop = GameObject.Find ("HolyTree_Linen_Drop");
		_onule = GameObject.FindWithTag("Onule");
		_uiLinen = GameObject.Find("UI_Linen");
		_uiLinenInv = GameObject.Find("UI_LinenInv");
		_snowShoes = GameObject.Find("SnowShoes");
		_enableMove = false;
		_mudDown = GameObject.Find("MudDown");
		_mudBubble = GameObject.Find ("MudBubble");
		_loading = GameObject.Find ("Loading");
		// The child indices follow each model's hierarchy order: body 2 and hair 1 on the first
		// model, body 3 and hair 2 on the tired one. Reordering the children breaks these lookups.
		_onuleBody = _onule.transform.GetChild(2);
		_onuleHair = _onule.transform.GetChild(1);
		
		_onule2 = GameObject.Find("Onule@tired");
		_onule2Body = _onule2.transform.GetChild(3);
		_onule2Hair = _onule2.transform.GetChild(2);
		_arrowDown = GameObject.Find ("ArrowDown2");
		_rain = GameObject.Find ("Light Snow");
		// The snow object is reused as rain by replacing its texture.
		_rain.renderer.material.mainTexture = Resources.Load ("Texture/UI/156_Rain") as Texture2D;

		SaveAndLoad.Instance.LoadStage ();

		// Saved progress is only raised: a saved 3 becomes 6, while a saved 8 is kept.
		if (SaveAndLoad.Instance.getStage < 7) 
		{
			SaveAndLoad.Instance.SaveStage (6);
		}
	}

	void CallFootStep()
	{
		OnuleController._onuleShadow.renderer.enabled = false;

		// The shadow stays hidden while the steps play; CallStopFootStep shows it again.
		StartCoroutine ("FootStepPlay");
	}

	void CallStopFootStep()
	{
		OnuleController._onuleShadow.renderer.enabled = true;

		// This also stops any walk-sound loop or mud delay running on this component.
		StopAllCoroutines ();
	}

	void StepStop()
	{
		StopAllCoroutines ();
	}

	IEnumerator FootStepPlay()
	{
		// The right step plays at 0 seconds, the left at 0.5, and the loop restarts at 1.45. Each
		// FootStepAni run lasts 1.2 seconds, so a box finishes before it is called again.
		_footR.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.5f);
		_footL.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds(0.95f);

		StartCoroutine (FootStepPlay ());
	}

	void TouchHolyTree()
	{
		_holyTreeLeaf.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}

	void LinenDrop()
	{
		_holyTreeDrop.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}

	void CallGetAnim()
	{
		StartCoroutine (PlayGetAnimation ());
	}

	IEnumerator PlayGetAnimation()
	{
		// control2 stays 1 through the 0.7-second gather animation and is cleared with the other
		// flags at the end.
		StageManager.control2 = 1;

		SoundController.PlaySound (SoundController.ItemGet);
		
		OnuleController._onule.animation.CrossFade("gather");
		OnuleController._onule2.animation.CrossFade("gather");
		
		yield return new WaitForSeconds(0.7f);
		
		OnuleController._onule.animation.CrossFade("idle_001");
		OnuleController._onule2.animation.CrossFade("idle_001");
		
		// Only the linen swaps to its inventory icon; for any other hit the animation still plays
		// and control is still handed back.
		if(StageManager.hit.transform.name == "UI_Linen")
		{
			_uiLinen.transform.renderer.enabled = false;
			_uiLinen.transform.collider.enabled = false;
			
			_uiLinenInv.transform.renderer.enabled = true;
			_uiLinenInv.transform.collider.enabled = true;
		}
		
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}

	void EquipSnowShose()
	{
		_onuleBody.renderer.enabled = true;
		_onuleHair.renderer.enabled = true;

		_snowShoes.transform.renderer.enabled = true;

		_enableMove = true;

		_onule2Body.renderer.enabled = false;
		_onule2Hair.renderer.enabled = false;
	}

	void GoMudArea()
	{
		// control2 is not cleared here; PlayIdle and PlayGetAnimation are the handlers shown that
		// reset it.
		StageManager.control2 = 1;

		if(!_enableMove)
		{
			transform.animation.Play ("MudAreaMove");
		}
		else if(_enableMove)
		{
			_arrowDown.renderer.enabled = false;
			transform.animation.Play ("MudAreaMoveTrue");
		}
	}

	void PlaySnowShoseWalk()
	{
		// WalkSound replays the clip every 0.6 seconds until PlayTired, PlayIdle,
		// CallStopFootStep, StepStop or CallMudDownAni stops all coroutines.
		StartCoroutine (WalkSound ());

		transform.audio.Play ();

		OnuleController._onule.animation.CrossFade("snowshose_walk");
		OnuleController._onule2.animation.CrossFade("snowshose_walk");
	}

	IEnumerator WalkSound()
	{
		transform.audio.Play();

		yield return new WaitForSeconds(0.6f);

		StartCoroutine (WalkSound());
	}

	void PlayTired()
	{
		StopAllCoroutines ();
		transform.audio.Stop();

		OnuleController._onule.animation.CrossFade("tired");
		OnuleController._onule2.animation.CrossFade("tired");

		StartCoroutine (MudAreaReturnDelay ());
	}

	IEnumerator MudAreaReturnDelay()
	{
		// Waits 3.8 seconds on the tired animation before playing ReturnMoveArea.
		yield return new WaitForSeconds(3.8f);

		transform.animation.Play ("ReturnMoveArea");
	}

	void PlayIdle()
	{
		StopAllCoroutines ();
		transform.audio.Stop();

		OnuleController._onule.animation.CrossFade("idle_001");
		OnuleController._onule2.animation.CrossFade("idle_001");

		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}

	void LoadNextScene()
	{
		StartCoroutine (NextScene());
	}

	IEnumerator NextScene()
	{
		OnuleController._onule.animation.CrossFade("idle_001");
		OnuleController._onule2.animation.CrossFade("idle_001");

		SoundController.PlaySound (SoundController.StageLoad);
		// Shows the loading overlay for 1.4 seconds while the load sound plays, then loads Stage7.
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;

		yield return new WaitForSeconds (1.4f);

		Application.LoadLevel ("Stage7");
	}

	void CallMudDownAni()
	{
		// Stops the snowshoe walk's sound loop too, so the footsteps do not start again in the mud.
		StopAllCoroutines ();
		transform.audio.Stop ();
		SoundController.PlaySound (SoundController.MudSound);
		StartCoroutine(MudDownAni ());

		_mudDown.renderer.enabled = true;
	}

	IEnumerator MudDownAni()
	{
		OnuleController._onule.animation.CrossFade("surprise_mud(fix)");
		OnuleController._onule2.animation.CrossFade("surprise_mud(fix)");

		// MudDown has four rows stepped by -0.25, and the bubble has three rows stepped by -1/3.
		// The timing runs 0.8 seconds sinking, 0.6 seconds of bubbles, a 0.9-second pause and 0.8
		// seconds rising, 3.1 seconds before PlayTired.
		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, 0f);
		yield return new WaitForSeconds (0.2f);

		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, -0.25f);
		yield return new WaitForSeconds (0.2f);

		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, -0.5f);
		yield return new WaitForSeconds (0.2f);

		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, -0.75f);
		yield return new WaitForSeconds (0.2f);

		_mudBubble.renderer.enabled = true;

		_mudBubble.renderer.material.mainTextureOffset = new Vector2 (0f, 0f);
		yield return new WaitForSeconds (0.2f);
		
		_mudBubble.renderer.material.mainTextureOffset = new Vector2 (0f, -0.3333333f);
		yield return new WaitForSeconds (0.2f);
		
		_mudBubble.renderer.material.mainTextureOffset = new Vector2 (0f, -0.6666666f);
		yield return new WaitForSeconds (0.2f);

		_mudBubble.renderer.enabled = false;

		yield return new WaitForSeconds (0.9f);
		
		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, -0.75f);
		yield return new WaitForSeconds (0.2f);
		
		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, -0.5f);
		yield return new WaitForSeconds (0.2f);
		
		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, -0.25f);
		yield return new WaitForSeconds (0.2f);
		
		_mudDown.renderer.material.mainTextureOffset = new Vector2 (0f, 0f);
		yield return new WaitForSeconds (0.2f);

		_mudDown.renderer.enabled = false;

		OnuleController._onule.animation.CrossFade("idle_001");
		OnuleController._onule2.animation.CrossFade("idle_001");
	
		// PlayTired stops all coroutines, including this one as it ends, then starts the
		// 3.8-second delay before ReturnMoveArea.
		PlayTired();
	}
}
