/*
 * Runs stage 8. On load it records the stage as reached, loops the dragon's idle flip-book and
 * opens the intro dialogue; closing that dialogue makes Onule nod and hands control back. Each
 * gather request plays Onule's gather animation on the object in StageManager.hit and, by that
 * object's name, may take it, hide its shadow and save it as an item. The static counters set the
 * order: three items unlock HermitCrab and StarFish, either of those unlocks TrumpetShell1, and
 * the sixth item shows the arrow, after which NextScene loads Stage9.
 */
using UnityEngine;
using System.Collections;

public class Stage8Interaction : MonoBehaviour {
	
	GameObject Onule;
	GameObject OnuleBox;

	GameObject _next;
	GameObject _loading;
	GameObject _dragon;

	public GameObject ShadowCrab;
	public GameObject ShadowHermit;
	public GameObject ShadowTrumpet1;
	public GameObject ShadowTrumpet2;
	public GameObject ShadowStarFish;
	public GameObject ShadowSeaShell;
	
	/// <summary>
	/// Gate for gathering: 0 at start, 1 once three items are taken, 2 after HermitCrab or
	/// StarFish. Statics keep their value across scene loads, so Start sets this and the two below
	/// back to 0.
	/// </summary>
	public static int onuleCheck = 0;
	public static int _getState = 0;
	
	GameObject _manager;
	
	GameObject _textBG;
	GameObject alphaBlack;
	
	/// <summary>
	/// Only compared with 0 in this class; TextEventOn and TextEventOff take their dialogue
	/// branches while it is 0.
	/// </summary>
	public static int textState = 0;
	
	GameObject _hermitCrab;
	GameObject _seaShell;
	GameObject _trumpetShell;
	Material tempMaterial;
	Material tempMaterial2;
	
	void Awake()
	{
		Onule = GameObject.Find("Onule");
		OnuleBox = GameObject.Find("OnuleBox");	
		_next = GameObject.Find("ArrowLeft");
		_loading = GameObject.Find("Loading");
		_dragon = GameObject.Find("Dragon");
		
		//Text Part
		_textBG = GameObject.Find("UI_TextBG");
		alphaBlack = GameObject.Find("AlphaBlackBG70Per");
		
		_hermitCrab = GameObject.Find("HermitCrab");
		_seaShell = GameObject.Find("SeaShell");
		_trumpetShell = GameObject.Find("TrumpetShell1");		
		
		// The saved stage is loaded first so the check below reads it; a saved value of 9 or more
		// is kept, anything lower is overwritten with 8.
		SaveAndLoad.Instance.LoadStage();
		
		if(SaveAndLoad.Instance.getStage < 9)
		{
			SaveAndLoad.Instance.SaveStage(8);
		}
	}
	
	// Use this for initialization
	void Start () {
		_manager = GameObject.Find("StageManeger");
		onuleCheck = 0;
		_getState = 0;
		textState = 0;
		
		StartCoroutine(DragonIdle());
		TextEventOn();
	}

	void TextEventOn()
	{
		alphaBlack.renderer.enabled = true;
		alphaBlack.collider.enabled = true;		
		
		_textBG.renderer.enabled = true;
		_textBG.collider.enabled = true;
		
		if(textState == 0)
		{
			// TalkStart1 goes to the StageManeger object, and DontRequireReceiver means no error
			// if nothing there handles it. Setting _talking lets Stage8TalkControl.Update start
			// acting on taps.
			_manager.SendMessage("TalkStart1" , SendMessageOptions.DontRequireReceiver);
			Stage8TalkControl._talking = true;
		}	
		StageManager.control = 0;
		
		
	}
	
	/// <summary>
	/// Stage8TalkControl sends this to the OnuleBox object after the last dragon line; it hides the
	/// four dialogue parts that TextEventOn showed and, while textState is 0, starts Onule's nod.
	/// </summary>
	void TextEventOff()
	{
		alphaBlack.renderer.enabled = false;
		alphaBlack.collider.enabled = false;		
		
		_textBG.renderer.enabled = false;
		_textBG.collider.enabled = false;
		
		if(textState == 0)
		{
			OnuleAgree();
		}	
	}

	void OnuleAgree()
	{
		StartCoroutine(OnuleAgreeAni());
	}
	
	IEnumerator OnuleAgreeAni()
	{
		// control2 stays 1 for the one second of the agree clip; afterwards StageManager.control,
		// control2 and OnuleController.playerControl are all set back to 0.
		StageManager.control2 = 1;
		// This turns the object this component sits on, not Onule.
		transform.eulerAngles = new Vector3(0,180,0);
		Onule.animation.CrossFade("agree");
		yield return new WaitForSeconds(1f);
		Onule.animation.CrossFade("idle_001");
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
		
	}
	
	void PositionState()
	{
		switch(StageManager.hit.transform.name)
		{
		case "Crab" :
			OnuleBox.transform.eulerAngles = new Vector3(0,0,0);
		break;
		
		case "SeaShell" :
			OnuleBox.transform.eulerAngles = new Vector3(0,0,0);		
		break;
		}
	}
	
	void CallGetAnim()
	{
		StageManager.control2 = 1;
		StageManager.control = 2;
		OnuleController.playerControl = 1;
		PositionState();
		StartCoroutine(PlayGetAnimation());
	}
	
	IEnumerator PlayGetAnimation()
	{
		StageManager.hit.transform.collider.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Onule.animation.CrossFade("gather");
		SoundController.PlaySound(SoundController.ItemGet);
		yield return new WaitForSeconds(0.7f);
		Onule.animation.CrossFade("idle_001");
		// The collider is given back here; each case below that takes the item turns it off again.
		StageManager.hit.transform.collider.enabled = true;
		
		switch(StageManager.hit.transform.name)
		{
		
		case "Crab" :
			StageManager.hit.transform.renderer.enabled = false;
			StageManager.hit.transform.collider.enabled = false;
			ShadowCrab.renderer.enabled = false;
			SaveAndLoad.Instance.SaveItem(5);

		break;
		
		// HermitCrab and StarFish need onuleCheck 1 or 2 and raise it to 2; at onuleCheck 0 the
		// item stays with its collider on and nothing is saved. Crab and SeaShell above, and
		// TrumpetShell2, can be taken at any time.
		case "HermitCrab" :
			if(onuleCheck == 1 || onuleCheck == 2)
			{
				onuleCheck = 2;
				StageManager.hit.transform.renderer.enabled = false;
				StageManager.hit.transform.collider.enabled = false;
				ShadowHermit.renderer.enabled = false;
				SaveAndLoad.Instance.SaveItem(4);
		
			}
		break;

		case "SeaShell" :
				StageManager.hit.transform.renderer.enabled = false;
				StageManager.hit.transform.collider.enabled = false;
				ShadowSeaShell.renderer.enabled = false;
				SaveAndLoad.Instance.SaveItem(9);
				
				
		break;
		
		case "StarFish" :
		if(onuleCheck == 1 || onuleCheck == 2)
			{
				onuleCheck = 2;
				StageManager.hit.transform.renderer.enabled = false;
				StageManager.hit.transform.collider.enabled = false;
				ShadowStarFish.renderer.enabled = false;
				SaveAndLoad.Instance.SaveItem(14);
				
				
			}
		break;
		
		// Needs onuleCheck 2, so HermitCrab or StarFish must come first.
		case "TrumpetShell1" :
			if(onuleCheck == 2)
			{
				StageManager.hit.transform.renderer.enabled = false;
				StageManager.hit.transform.collider.enabled = false;
				ShadowTrumpet1.renderer.enabled = false;
				SaveAndLoad.Instance.SaveItem(19);
			
			}
		break;
		
		case "TrumpetShell2" :
				StageManager.hit.transform.renderer.enabled = false;
				StageManager.hit.transform.collider.enabled = false;
				ShadowTrumpet2.renderer.enabled = false;
		break;
		}
		
		// Only a gathered item counts; one that is not allowed yet keeps its collider for a later tap.
		if(!StageManager.hit.transform.collider.enabled)
		{
			_getState++;
		}
		
		// Trace: at onuleCheck 0 only Crab, SeaShell and TrumpetShell2 can be taken, giving 3 and
		// onuleCheck 1; HermitCrab and StarFish give 4 and 5; TrumpetShell1 gives 6 and shows the
		// arrow. _getState only grows, so each == check fires once.
		if(_getState == 3)
		{
			onuleCheck = 1;
		}
		if(_getState == 6)
		{
			_next.transform.renderer.enabled = true;
			_next.transform.collider.enabled = true;
		}
		
		Debug.Log(_getState);
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}
	
	/// <summary>
	/// Seven frames from a two-column, three-row sheet at 0.2 s each, 1.4 s a cycle; the last line
	/// starts a fresh copy, so the idle repeats until this component's coroutines are stopped.
	/// </summary>
	IEnumerator DragonIdle()
	{
		_dragon.renderer.material.mainTextureOffset = new Vector2(0,0f);
		yield return new WaitForSeconds(0.2f);
		_dragon.renderer.material.mainTextureOffset = new Vector2(0.5f,0f);
		yield return new WaitForSeconds(0.2f);
		_dragon.renderer.material.mainTextureOffset = new Vector2(0f,-0.3333333f);
		yield return new WaitForSeconds(0.2f);
		_dragon.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.33333334f);
		yield return new WaitForSeconds(0.2f);
		_dragon.renderer.material.mainTextureOffset = new Vector2(0f,-0.6666666f);
		yield return new WaitForSeconds(0.2f);
		_dragon.renderer.material.mainTextureOffset = new Vector2(0f,-0.3333333f);
		yield return new WaitForSeconds(0.2f);
		_dragon.renderer.material.mainTextureOffset = new Vector2(0.5f,0f);
		yield return new WaitForSeconds(0.2f);	
		
		StartCoroutine(DragonIdle());
	}

	void LoadNextScene()
	{
		StartCoroutine(NextScene());
	}

	IEnumerator NextScene()
	{
		Onule.animation.CrossFade("idle_001");
		
		SoundController.PlaySound(SoundController.StageLoad);
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		
		// The shared Japan and China talk materials are switched to the Stage9 textures before the
		// scene changes, as Stage8TalkControl.Awake does with the Stage8 ones.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J36J48_Stage9") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C36C48_Stage9") as Texture2D;
		
		yield return new WaitForSeconds(1.4f);
		Application.LoadLevel("Stage9");
	}

	
	
}
