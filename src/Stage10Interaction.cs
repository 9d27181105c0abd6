/*
 * Drives the stage 10 puzzle from messages sent to this object. Start finds scene objects by name.
 * The handlers show and hide the dialogue backdrop and run coroutine animations for picking up
 * items, cutting grass, tapping resin, fixing the bucket and leaving the stage. Picked items are
 * told apart by the name of the object StageManager.hit refers to, so that hit must be set before
 * CallGetAnim or CallGrassCutAni arrive. The static talkState chooses which dialogue and follow-up
 * run: 0 until the fine bucket is taken, 1 after. Several flows end by zeroing
 * OnuleController.playerControl and StageManager.control.
 */
using UnityEngine;
using System.Collections;

public class Stage10Interaction : MonoBehaviour {

    /// <summary>
    /// Inspector-assigned: Onule plays the character animations, Resin and Grass2 are the targets
    /// switched by the resin and grass flows, and _uiTextBG is the dialogue frame shown with the
    /// dim background.
    /// </summary>
    public GameObject OnuleBox;
	public GameObject Onule;
    public GameObject Resin;
    public GameObject Grass1;
    public GameObject Grass2;
	public GameObject _uiTextBG;
	private GameObject _cutGrass;
	
	private GameObject _leaf;
    private GameObject _lightEffect;
    private GameObject _lightEffect2;
	private GameObject _taoistFairy;
	private GameObject _bucket;
	private GameObject _uiBucket;
    private GameObject _bucketFine;
	private GameObject _uiPlantDrop;
	private GameObject _uiResinDrop;
	private GameObject _uiPlantInv;
	private GameObject _uiResinInv;
	private GameObject _uiBucketFine; 
	private GameObject _manager;
	private GameObject _arrowDown;
	private GameObject _arrowDown2;
	private GameObject _arrowDown3;
    private GameObject _spotLight;
    private GameObject _hammer;          
    private GameObject _hammerField;
	private GameObject _hammerFieldBox;  
	private GameObject ArrowLeft;
	private GameObject _nextScene;
	private GameObject _loading;	
	
	private GameObject alphaBG;
	
	/// <summary>
	/// Static and reset to 0 in each Start; set to 1 when the fine bucket is picked up, which
	/// switches UITextBGOn and UITextBGOff to the second dialogue and its give animation.
	/// </summary>
	public static int talkState;
	public static int talkState2;
	private GameObject _uiBucketFineBox;
	private GameObject _hand;
	private GameObject _bucketFineDrop;    
    private Vector3 _hammerStartPos;
	
	/// <summary>
	/// Static so it can be reached without a reference; hidden when the first talk starts and shown
	/// again 1.1 seconds after the fine bucket's pickup effects.
	/// </summary>
	public static GameObject Exclamation;

    private Material tempMaterial;
    private Material tempMaterial2;
    // Use this for initialization
    void Start ()
    {
        //leaf
        _leaf = GameObject.Find("Light Snow2");
        // Resources.Load returns null for a missing path, and the as cast also yields null for a
        // non-texture asset, so a wrong path leaves the texture empty rather than throwing.
        _leaf.renderer.material.mainTexture = Resources.Load("Texture/2") as Texture2D;

        // Lightning Effect
        _lightEffect = GameObject.Find("LightEffect");
        _lightEffect2 = GameObject.Find("LightEffect2");
        _lightEffect.renderer.material = Resources.Load("Materials/Particle01") as Material;
        _lightEffect2.renderer.material = Resources.Load("Materials/Particle01") as Material;
        
		// Static fields keep their values across scene loads, so both talk states are reset here
		// each time the stage starts.
		talkState = 0;
		talkState2 = 0;
		
		//Taoist
		_taoistFairy = GameObject.Find("Taoist Fairy 2");
		
		//Bucket
		_bucket = GameObject.Find("Bucket_Broken");
		_bucketFine = GameObject.Find("Bucket_Fine");
		
		//UI Bucket
		_uiBucket = GameObject.Find("UI_Bucket");
		_uiPlantDrop = GameObject.Find("UI_DropPlant");
		_uiResinDrop = GameObject.Find("UI_DropResin");
		_uiPlantInv = GameObject.Find("UI_Plant");
		_uiResinInv = GameObject.Find("UI_Resin");
        _spotLight = GameObject.Find("SpotLight");
		_uiBucketFine = GameObject.Find("UI_BucketFine");
        _hammer = GameObject.Find("UI_Hammer");
        _hammerField = GameObject.Find("UI_HammerField");
		_hammerFieldBox = GameObject.Find("UI_HammerFieldBox");
		ArrowLeft = GameObject.Find("ArrowLeft");
		_nextScene = GameObject.Find("NextScene");
		_loading = GameObject.Find("Loading");
		alphaBG = GameObject.Find("AlphaBlackBG70Per");
		_manager = GameObject.Find("StageManager");
		
		//arrow
		_arrowDown = GameObject.Find("ArrowDown");
		_arrowDown2 = GameObject.Find("ArrowDown2");
		_arrowDown3 = GameObject.Find("ArrowDown3");
		
		//UIGet bucketfine
		_uiBucketFineBox = GameObject.Find("UI_BucketFineBox");
    
		// The hand bone's transform is the spawn point passed with CallGetParticle in the pickup
		// flows.
		_hand = GameObject.Find("Bip01 R Hand");
		_bucketFineDrop = GameObject.Find("UI_BucketFineDrop");
        
        _hammerStartPos = _hammer.transform.position;
		
		Exclamation = GameObject.Find("Exclamation mark");
		
		// Loads saved progress first so getStage is current, then records stage 11 as reached
		// unless 12 or more is already saved, so this never lowers a saved stage; for example, a
		// saved 9 becomes 11 and a saved 12 stays 12.
		SaveAndLoad.Instance.LoadStage();
		
		if(SaveAndLoad.Instance.getStage < 12){
		SaveAndLoad.Instance.SaveStage(11);
		}
    }
	
	
	// Update is called once per frame
	void Update ()
	{
        
        
	}
    
    void CollisonObj()
    {
		// Turns on the colliders of the resin and the second grass so they can be hit.
		Resin.collider.enabled = true;
        Grass2.collider.enabled = true;
    }

    void UITextBGOn()
    {
        // Shows the dim background and text frame together with their colliders, then opens the
        // dialogue for the current talkState and, for either state, zeroes both control values.
        alphaBG.renderer.enabled = true;
        alphaBG.collider.enabled = true;
        _uiTextBG.renderer.enabled = true;
        _uiTextBG.collider.enabled = true;
		
		// 말랑 상호작용
		if(talkState == 0)
		{
            // First talk: sets the flag that Stage10TalkControl.Update checks, disables the
            // fairy's collider so it cannot be hit during the talk, and sends TalkStart1 to the
            // StageManager object, a method Stage10TalkControl provides.
            Stage10TalkControl._talking = true;
            _taoistFairy.collider.enabled = false;
			_manager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
			Exclamation.renderer.enabled = false;
		}
		else if(talkState == 1)
		{
			// Second talk: the same flag, TalkStart2 instead, and the fairy's audio is stopped;
			// its collider was re-enabled by the fine-bucket pickup.
			Stage10TalkControl._talking = true;
			_manager.SendMessage("TalkStart2", SendMessageOptions.DontRequireReceiver);
			_taoistFairy.audio.Stop();
		}
        
		OnuleController.playerControl = 0;
        StageManager.control = 0;
    }

    void UITextBGOff()
    {
        // Sent by Stage10TalkControl when a dialogue ends. After the first talk it reveals the
        // broken bucket through GrassAlpha. After the second it starts the fairy's give animation,
        // which in turn drops the hammer field.
        alphaBG.renderer.enabled = false;
        alphaBG.collider.enabled = false;
        _uiTextBG.renderer.enabled = false;
        _uiTextBG.collider.enabled = false;
		
		// 말랑 상호작용
		if(talkState == 0)
		{
            StartCoroutine(GrassAlpha());
        }
		else if(talkState == 1)
		{			
			_taoistFairy.SendMessage("CallGiveAni",SendMessageOptions.DontRequireReceiver);
		}
    }

    IEnumerator GrassAlpha()
    {
		// Fades the broken bucket's alpha from 1.0 down to 0 in eleven 0.1 s steps (i = 10 to 0).
		// It moves the bucket to a fixed spot while invisible, fades it back the same way, and
		// only then enables its collider so it cannot be picked mid-fade; about 2.2 s in all.
		for(int i = 10; i > -1; i--)
        {
        _bucket.renderer.material.color = new Color(1,1,1,0.1f*i);
		yield return new WaitForSeconds(0.1f);
        }
		_bucket.transform.position = new Vector3(-1.583f, -0.809f, -3.0f);
		for(int i = 0; i < 11; i++)
        {
        _bucket.renderer.material.color = new Color(1,1,1,0.1f*i);
		yield return new WaitForSeconds(0.1f);
        }
		_bucket.collider.enabled = true;
    }
	
	/// <summary>
	/// Starts both smile animations on the fairy, then opens the dialogue backdrop for the current
	/// talkState.
	/// </summary>
	void CallToaistFairyAni()
	{
		_taoistFairy.SendMessage("CallSmileAni", SendMessageOptions.DontRequireReceiver);
		_taoistFairy.SendMessage("CallSmileAniMiddle", SendMessageOptions.DontRequireReceiver);
		UITextBGOn();
	}

    void CallGetAnim()
    {
        StartCoroutine(PlayGetAnimation());

    }

    /// <summary>
    /// Plays the gather animation and, 0.7 s later, branches on the name of the hit object; an
    /// unmatched name skips straight to returning control. control2 is held at 1 for the whole run,
    /// including the extra waits in the bucket and hammer cases, and cleared only at the end.
    /// </summary>
    IEnumerator PlayGetAnimation()
    {
		SoundController.PlaySound(SoundController.ItemGet);
		StageManager.control2 = 1;
        Onule.animation.CrossFade("gather");

        yield return new WaitForSeconds(0.7f);

       
        Onule.animation.CrossFade("idle_001");
       
        // hit is read here, after the 0.7 s wait, not when the coroutine started.
        switch (StageManager.hit.transform.name)
        {
            case "Bucket_Broken":           
                _bucket.renderer.enabled = false;
                _bucket.collider.enabled = false;
                _uiBucket.renderer.enabled = true;
                _uiBucket.collider.enabled = true;

                break;

            case "Bucket_Fine":
                _bucketFine.renderer.enabled = false;
                _bucketFine.collider.enabled = false;
                _uiBucketFine.renderer.enabled = true;
                _uiBucketFine.collider.enabled = true;
				// Moves the fine bucket from the scene into the inventory slot. It re-enables the
				// fairy's collider so the second talk can begin, and sets talkState to 1 so that
				// talk is the one UITextBGOn opens.
				_uiBucketFine.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_nor") as Texture2D;
				_taoistFairy.collider.enabled = true;
				talkState = 1;
                talkState2 = 1;
				// Rotates this script's own transform, not Onule's, to a yaw of 180 before the get
				// animation plays.
				transform.eulerAngles = new Vector3(0,180,0);
				Onule.animation.CrossFade("get");
				yield return new WaitForSeconds(0.5f);
				_bucketFineDrop.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_nor") as Texture2D;
               	// After half a second of the get animation, particles spawn at the hand bone and
               	// the item is sent toward the inventory box. The PerfectItemGet sound plays, and
               	// the exclamation mark reappears 1.1 s later.
               	_manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                _manager.SendMessage("CallGetItemPos", _uiBucketFineBox, SendMessageOptions.DontRequireReceiver);
				SoundController.PlaySound(SoundController.PerfectItemGet);
                yield return new WaitForSeconds(1.1f);
				Exclamation.renderer.enabled = true;
                break;

            case "UI_DropPlant":
                _uiPlantDrop.renderer.enabled = false;
                _uiPlantDrop.collider.enabled = false;
                _uiPlantInv.renderer.enabled = true;
                _uiPlantInv.collider.enabled = true;

                break;

            case "UI_DropResin":
                _uiResinDrop.renderer.enabled = false;
                _uiResinDrop.collider.enabled = false;
                _uiResinInv.renderer.enabled = true;
                _uiResinInv.collider.enabled = true;
                break;

            // Hides the hammer field pickup and parks it and its box at the origin. It reveals the
            // left arrow and enables the NextScene collider so the stage can be left. After the
            // get animation the field is briefly re-shown for the fly-to-inventory effect, hidden
            // again, and item 10 is saved.
            case "UI_HammerField":

                _hammer.renderer.enabled = true;
                _hammerField.renderer.enabled = false;

                _hammerField.collider.enabled = false;

                _hammerField.animation.Stop();
                _hammerFieldBox.transform.position = new Vector3(0, 0, 0);
                _hammerField.transform.position = new Vector3(0, 0, 0);
				ArrowLeft.renderer.enabled = true;
				_nextScene.collider.enabled = true;
				transform.eulerAngles = new Vector3(0,180,0);
				Onule.animation.CrossFade("get");
				yield return new WaitForSeconds(0.5f);
               	_manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                _hammerField.renderer.enabled = true;
          		_manager.SendMessage("CallGetItemPos", _hammerFieldBox, SendMessageOptions.DontRequireReceiver);
				SoundController.PlaySound(SoundController.PerfectItemGet);
                yield return new WaitForSeconds(1.1f);
                _hammerField.renderer.enabled = false;          
                SaveAndLoad.Instance.SaveItem(10);
                break;
        }
		OnuleController.playerControl = 0;
        StageManager.control = 0;
		StageManager.control2 = 0;
    }

    /// <summary>
    /// Starts both particle emitters and shows the fine bucket with its collider on at once, runs
    /// its sprite sheet, sends CallAnimation to the SpotLight object to begin the spotlight chain,
    /// and plays the LightDown sound.
    /// </summary>
    void CallBucketFixAni()
    {
        _lightEffect.particleEmitter.emit = true;
        _lightEffect2.particleEmitter.emit = true;

        _bucketFine.renderer.enabled = true;
        _bucketFine.collider.enabled = true;
        
        StartCoroutine(BucketFixAni());
        _spotLight.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

		SoundController.PlaySound(SoundController.LightDown);
    }

    IEnumerator BucketFixAni()
    {
       
        // Steps a 3x2 sprite sheet: u moves a third per column and v moves -0.5 per row. The last
        // cell (j 1, i 2) is replaced by (1/3, -0.5), so the frames run (0,0), (1/3,0), (2/3,0),
        // (0,-0.5), (1/3,-0.5), (1/3,-0.5). Each lasts 0.2 s, 1.2 s total, then the emitters stop.
        for (int j = 0; j < 2; j++)
        {
                       
            for (int i = 0; i < 3; i++)
            {
                if (j == 1 && i == 2) // 마지막
                {
                    _bucketFine.transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f, -0.5f);
                    yield return new WaitForSeconds(0.2f);             

                }
                else
                {
                    _bucketFine.transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f * i, -0.5f * j);
                    yield return new WaitForSeconds(0.2f);
                }              
            }
        }

        _lightEffect.particleEmitter.emit = false;
        _lightEffect2.particleEmitter.emit = false;

    }

    void CallGrassCutAni()
    {
        // Only a hit named Grass02 starts the cut, running the character's attack and the grass
        // animation side by side; any other name does nothing.
        switch (StageManager.hit.transform.name)
        {

            case "Grass02":
                _cutGrass = Grass2;
                StartCoroutine(CutAni());
                StartCoroutine(GrassCutAni());

                break;

        }
    }

    /// <summary>
    /// Holds control2 at 1 for 1.8 s while the attack animation plays, with the slash sound at 0.6
    /// s; grass cutting and resin tapping both use it.
    /// </summary>
    IEnumerator CutAni() {


        StageManager.control2 = 1; 
        Onule.animation.CrossFade("attack");

        yield return new WaitForSeconds(0.6f);


        SoundController.PlaySound(SoundController.DaggerSlash);

        yield return new WaitForSeconds(1.2f);

        Onule.animation.CrossFade("idle_001");
        StageManager.control2 = 0; 
    }


    IEnumerator GrassCutAni()
    {
        // Waits 0.3 s, then shows five top-row frames at u = 0, 0.2, 0.4, 0.6, 0.8, 0.08 s each.
        // Three bottom-row frames follow at u = 0, 0.2, 0.4, each preceded by 0.09 s and followed
        // by 0.06 s.
        yield return new WaitForSeconds(0.3f);  
        
        for (int i = 0; i < 8; i++)
        {

            if (i < 5)
            {
                _cutGrass.transform.renderer.material.mainTextureOffset = new Vector2(0.2f*i,0);
                yield return new WaitForSeconds(0.08f);  
            }
            else
            {
				yield return new WaitForSeconds(0.09f); 
                _cutGrass.transform.renderer.material.mainTextureOffset = new Vector2(0.2f * (i-5), -0.5f);
                yield return new WaitForSeconds(0.06f);  
            }
        }

        // The plant item drops and control returns before the fade-out, so the player can act
        // during the remaining 1.1 s.
        _uiPlantDrop.renderer.enabled = true;
        _uiPlantDrop.collider.enabled = true;
        _uiPlantDrop.animation.Play("PlantDropAni");
		_cutGrass.collider.enabled = false;
       	OnuleController.playerControl = 0;
        StageManager.control = 0;  
		 // Fades the cut grass from alpha 1.0 to 0 in eleven 0.1 s steps; its collider is already
		 // off, and the object stays in the scene.
		 for(int i = 10; i > -1; i--)
        {
        	_cutGrass.renderer.material.color = new Color(1,1,1,0.1f*i);
		yield return new WaitForSeconds(0.1f);
        }
    }
    void CallResinAni()
    {
		StartCoroutine(CutAni());
        StartCoroutine(ResinAni());
    }

    IEnumerator ResinAni()
    {
		// The resin's collider goes off first so it cannot be hit again while this runs. The 2 s
		// wait runs just past CutAni's 1.8 s, so the resin appears after the attack ends. Its 4x2
		// sheet then steps u by 0.25 and v by -0.5 over eight 0.2 s frames.
		Resin.collider.enabled = false;
		yield return new WaitForSeconds(2f);
		Resin.renderer.enabled = true;
        for (int j = 0; j < 2; j++)
        {

            for (int i = 0; i < 4; i++)
            {
					Resin.renderer.material.mainTextureOffset = new Vector2(0.25f * i, -0.5f * j);
					yield return new WaitForSeconds(0.2f);
            }
        }

        _uiResinDrop.renderer.enabled = true;
        _uiResinDrop.collider.enabled = true;
        _uiResinDrop.animation.Play("ResinDropAni");
       	OnuleController.playerControl = 0;
        StageManager.control = 0;  
    }

    void LoadNextScene()
    {
        StartCoroutine(NextScene());
    }

    /// <summary>
    /// Shows the loading screen and sets the stage 11 talk textures on the Japanese and Chinese
    /// talk materials, then loads Stage10-1 after 1.4 s.
    /// </summary>
    IEnumerator NextScene()
    {
		SoundController.PlaySound(SoundController.StageLoad);
        Onule.animation.CrossFade("idle_001");

        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J57J61_Stage11") as Texture2D;

        tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C57C61_Stage11") as Texture2D;

        yield return new WaitForSeconds(1.4f);
       Application.LoadLevel("Stage10-1");
    }
}
