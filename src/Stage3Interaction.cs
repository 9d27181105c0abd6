/*
 * Runs the stage's scripted sequences: three dialogue steps, pickup, cutting and agree animations,
 * and the loading transitions to Stage4 or the title. Start caches scene objects by name, resets
 * the static textState and _cut, records stage progress and picks localized purchase texts.
 * CallTextOn and CallTextOff branch on textState to open and close a talk step, messaging
 * GameManager and JangSang and setting StageManager.control and control2. The gather, leaf-cut and
 * grass-cut coroutines hold StageManager.control2 at 1 while OnuleController._onule plays a clip,
 * then reset playerControl, control and control2 to 0.
 */
using UnityEngine;
using System.Collections;

public class Stage3Interaction : MonoBehaviour
{
	private GameObject _grass1;
	private GameObject _grass2;
	private GameObject _grass3;
	
	private GameObject _uiGrass1;
	private GameObject _uiGrass2;
	private GameObject _uiGrass3;
	
	private GameObject _textBG;
	
	private GameObject _jangsang;
	
	private GameObject alphaBG;
	private GameObject _gameManager;
	private GameObject _manual;
	private GameObject _talkOnule;
	private GameObject _talkJangSang;
	private GameObject _talkOnuleTouch;
	private GameObject _talkJangSangTouch;
	private GameObject _loading;
	
	private GameObject _dropPumpkin01;
	private GameObject _dropPumpkin02;
	
	private GameObject _uiPumpkin01;
	private GameObject _uiPumpkin02;
	
	private GameObject arrow;
	private GameObject nextScene;
	
	public static int textState;
	public static int _cut;
	private int _purchase;
	
	private Material _talkMaterial;
	private Material tempMaterial2;
	
	private GameObject PurchaseBG;
	private GameObject PurchaseNo;
	private GameObject PurchaseYes;
	private GameObject PurchaseText;
	private GameObject Purchasing;
	private GameObject PurchasingBox;
	private GameObject RestoreRequest;
	private GameObject PurchaseErrorText;
	private GameObject PurchaseErrorYes;
	
	private GameObject Exclamation;

	void Start ()
	{
		_grass1 = GameObject.Find("UI_DropGrass1");
		_grass2 = GameObject.Find("UI_DropGrass2");
		_grass3 = GameObject.Find("UI_DropGrass3");
		
		_uiGrass1 = GameObject.Find("UI_GrassInv1");
		_uiGrass2 = GameObject.Find("UI_GrassInv2");
		_uiGrass3 = GameObject.Find("UI_GrassInv3");
		
		_textBG = GameObject.Find("UI_TextBG");
		
		_jangsang = GameObject.Find("JangSang");
		
		alphaBG = GameObject.Find("AlphaBlackBG70Per");
		_talkOnule = GameObject.Find("Talk_Onule");
		_talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
		_talkJangSang = GameObject.Find("Talk_JangSang");
		_talkJangSangTouch = GameObject.Find("Talk_JangSangTouch");
		_gameManager = GameObject.Find("GameManager");
		_loading = GameObject.Find("Loading");
		_manual = GameObject.Find("UI_Manual");
		
		_dropPumpkin01 = GameObject.Find("UI_DropPumpkin01");
		_dropPumpkin02 = GameObject.Find("UI_DropPumpkin02");
		
		_uiPumpkin01 = GameObject.Find("UI_PumpkinLeaf1");
		_uiPumpkin02 = GameObject.Find("UI_PumpkinLeaf2");
		
		arrow = GameObject.Find("ArrowRight");
		nextScene = GameObject.Find("NextScene");
		
		PurchaseBG = GameObject.Find("PurchaseBG");
		PurchaseNo = GameObject.Find("PurchaseNo");
		PurchaseYes = GameObject.Find("PurchaseYes");
		Purchasing = GameObject.Find("Purchasing");
		PurchasingBox = GameObject.Find("PurchasingBox");
		RestoreRequest = GameObject.Find("PurchaseRestore");
		PurchaseErrorYes = GameObject.Find("PurchaseErrorYes");
		
		Exclamation = GameObject.Find("Exclamation mark");

		// textState and _cut are static and keep their values across scene loads, so they are
		// reset here each time the stage starts.
		textState = 0;
		_cut = 0;
		_purchase = 0;
		
        // Loads saved progress before getStage is read. Progress only moves forward: a saved stage
        // of 2 or 3 is written as 3, while 4 or higher is left unchanged.
        SaveAndLoad.Instance.LoadStage();
		
        if(SaveAndLoad.Instance.getStage < 4)
        {
            SaveAndLoad.Instance.SaveStage(3);
        }
		
		// Language 1 selects the unsuffixed texts, and 0, 2 and 3 select the _E versions. GetInt
		// returns 0 for a key never set, so a fresh install gets the _E texts.
		if(PlayerPrefs.GetInt("Language") == 0)
		{
			PurchaseText = GameObject.Find("PurchaseText_E");
			PurchaseErrorText = GameObject.Find("PurchaseErrorText_E");
		}
		else if(PlayerPrefs.GetInt("Language") == 1)
		{
			PurchaseText = GameObject.Find("PurchaseText");
			PurchaseErrorText = GameObject.Find("PurchaseErrorText");
		}
		else if(PlayerPrefs.GetInt("Language") == 2)
		{
			PurchaseText = GameObject.Find("PurchaseText_E");
			PurchaseErrorText = GameObject.Find("PurchaseErrorText_E");
		}
		else if(PlayerPrefs.GetInt("Language") == 3)
		{
			PurchaseText = GameObject.Find("PurchaseText_E");
			PurchaseErrorText = GameObject.Find("PurchaseErrorText_E");
		}
	}
	
	void ManualExit()
	{
		_manual.renderer.enabled = false;
		_manual.collider.enabled = false;
	}
	
	/// <summary>
	/// JangSang's collider is turned off while a talk is open, and only step 1 turns it back on.
	/// Every call ends with StageManager.control set to 0.
	/// </summary>
	void CallTextOn()
	{
		_jangsang.collider.enabled = false;
		
		alphaBG.renderer.enabled = true;
		alphaBG.collider.enabled = true;
		
		_textBG.renderer.enabled = true;
		_textBG.collider.enabled = true;
		
		// The steps send GameManager TalkStart1 to TalkStart3 in turn. Steps 0 and 2 hide the
		// exclamation mark, and step 1 clears StageManager.control2.
		if(textState == 0)
		{			
			Stage3Talk._talking = true;
			_gameManager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
			
			_talkOnule.renderer.enabled = true;
			_talkOnuleTouch.collider.enabled = true;
			
			Exclamation.renderer.enabled = false;
		}
		else if(textState == 1)
		{
			_jangsang.collider.enabled = true;
			
			Stage3Talk._talking = true;
			_gameManager.SendMessage("TalkStart2", SendMessageOptions.DontRequireReceiver);
			
			StageManager.control2 = 0;
		}
		else if(textState == 2)
		{
			Stage3Talk._talking = true;
			_gameManager.SendMessage("TalkStart3", SendMessageOptions.DontRequireReceiver);
			
			Exclamation.renderer.enabled = false;
		}
		
		StageManager.control = 0;
	}
	
	void CallTextOff()
	{
		alphaBG.renderer.enabled = false;
		alphaBG.collider.enabled = false;
		
		_textBG.renderer.enabled = false;
		_textBG.collider.enabled = false;
		
		// Closing step 0 sets StageManager.control to 2 and control2 to 1 and starts JangSang's
		// goat animation; step 1 only sets the Jangsang flags.
		if(textState == 0)
		{
			StageManager.control = 2;
			
			_jangsang.SendMessage("CallGoatAni", SendMessageOptions.DontRequireReceiver);
			StageManager.control2 = 1;
		}
		else if(textState == 1)
		{
			Jangsang._talkAfter = true;
			Jangsang._goatState = true;
		}
		else if(textState == 2)
		{
			OnuleStage3AgreeCall();
			
			Jangsang._talkAfter2 = true;
			
			// After the last step this object's own collider is off, so it stops receiving raycast
			// hits.
			this.collider.enabled = false;
		}
	}
	
	void CallNextScene()
	{
		StartCoroutine(Stage3NextScene());
	}
	
	/// <summary>
	/// Shows the loading overlay, renderer and collider, then waits 1.4 seconds before loading
	/// Stage4; Stage3GoTitle does the same for Stage_Title.
	/// </summary>
	IEnumerator Stage3NextScene()
	{
		SoundController.PlaySound(SoundController.StageLoad);
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        yield return new WaitForSeconds(1.4f);
		Application.LoadLevel("Stage4");
	}
	
	void GoTitle()
	{
		StartCoroutine(Stage3GoTitle());
	}
	
	IEnumerator Stage3GoTitle()
	{
		SoundController.PlaySound(SoundController.StageLoad);
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;
		
		// The loaded materials are the assets themselves, not per-renderer copies, so their new
		// textures are seen by anything using them after the title loads.
		_talkMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		_talkMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J18J25_Stage5") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C18C25_Stage5") as Texture2D;
		
        yield return new WaitForSeconds(1.4f);
		Application.LoadLevel("Stage_Title");
	}

	void OnuleStage3AgreeCall()
	{
		// StartCoroutine runs OnuleStage3Agree up to its first wait before returning, so
		// playerControl and StageManager.control are already 1 when the _endCheck values are set.
		StartCoroutine(OnuleStage3Agree());
		
		OnuleController._endCheck = 2;
		OnuleController._endCheck2 = 1;
	}
	
	/// <summary>
	/// Holds playerControl and StageManager.control at 1 for the 1.1-second agree clip, then
	/// returns Onule to idle_001 and releases both; control2 is not touched here.
	/// </summary>
	IEnumerator OnuleStage3Agree()
	{
		OnuleController.playerControl = 1;
		StageManager.control = 1;
		
		OnuleController._onule.animation.CrossFade("agree");
		
		yield return new WaitForSeconds(1.1f);
		
		OnuleController._onule.animation.CrossFade("idle_001");
		
		OnuleController.playerControl = 0;
		StageManager.control = 0;
	}
	
	void CallGetAnim()
	{
		StartCoroutine(GetAnim());
	}
	
	/// <summary>
	/// The pickup is applied 0.7 seconds after the gather clip starts, using StageManager.hit as it
	/// is at that moment. A name matching no case changes nothing, but Onule still returns to idle
	/// and all three controls are cleared.
	/// </summary>
	IEnumerator GetAnim()
	{
		StageManager.control2 = 1;
		
		OnuleController._onule.animation.CrossFade("gather");
		SoundController.PlaySound(SoundController.ItemGet);

		yield return new WaitForSeconds(0.7f);
		
		switch(StageManager.hit.transform.name)
		{
		// Each drop case hides the field object and shows its inventory icon with its collider on,
		// so Stage3GetItem's press handling can pick it up.
		case "UI_DropGrass1":
			_grass1.renderer.enabled = false;
			_grass1.collider.enabled = false;
			
			_uiGrass1.renderer.enabled = true;
			_uiGrass1.collider.enabled = true;
			break;
		case "UI_DropGrass2":
			_grass2.renderer.enabled = false;
			_grass2.collider.enabled = false;
			
			_uiGrass2.renderer.enabled = true;
			_uiGrass2.collider.enabled = true;
			break;
		case "UI_DropGrass3":
			_grass3.renderer.enabled = false;
			_grass3.collider.enabled = false;
			
			_uiGrass3.renderer.enabled = true;
			_uiGrass3.collider.enabled = true;
			break;
			
		case "UI_DropPumpkin01":
			_dropPumpkin01.renderer.enabled = false;
			_dropPumpkin01.collider.enabled = false;
			
			_uiPumpkin01.renderer.enabled = true;
			_uiPumpkin01.collider.enabled = true;
			
			_cut++;
			
			if(_cut++ >= 2)
			{
				arrow.renderer.enabled = true;
				nextScene.collider.enabled = true;
			}
			break;
			
		case "UI_DropPumpkin02":
			_dropPumpkin02.renderer.enabled = false;
			_dropPumpkin02.collider.enabled = false;
			
			_uiPumpkin02.renderer.enabled = true;
			_uiPumpkin02.collider.enabled = true;
			
			_cut++;
			
			if(_cut++ >= 2)
			{
				arrow.renderer.enabled = true;
				nextScene.collider.enabled = true;
			}
			break;
		}
		
		OnuleController._onule.animation.CrossFade("idle_001");
		
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}
	
	void CallPumpkinLeafCut()
	{
		StartCoroutine(OnuleStage3PumpkinLeafCut());
	}
	
	IEnumerator OnuleStage3PumpkinLeafCut()
	{
		StageManager.control2 = 1;
		
		// A negative relativePos.x turns this component's own GameObject to 180 degrees about y
		// before the 3-second make clip; zero or more leaves its rotation as it was.
		if(OnuleController.relativePos.x < 0)
		{
			transform.eulerAngles = new Vector3(0, 180, 0);
		}
				
		OnuleController._onule.animation.CrossFade("make");
		
		yield return new WaitForSeconds(3);
		
		OnuleController._onule.animation.CrossFade("idle_001");
		
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}
	
	void CallGrassCut()
	{
		StartCoroutine(OnuleStage3GrassCut());
	}
	
	IEnumerator OnuleStage3GrassCut()
	{
		StageManager.control2 = 1;
		
		// The slash sound plays 0.6 seconds into the attack clip, and idle resumes 1.2 seconds
		// later, 1.8 seconds after the start.
		OnuleController._onule.animation.CrossFade("attack");
		
		yield return new WaitForSeconds(0.6f);
		
		SoundController.PlaySound(SoundController.DaggerSlash);
		
		yield return new WaitForSeconds(1.2f);
		
		OnuleController._onule.animation.CrossFade("idle_001");
		
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}
}
