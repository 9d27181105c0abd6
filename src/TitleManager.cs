/*
 * Runs the title screen. After a one-second delay, each left-mouse press casts a ray into the
 * scene and reacts to the name of the object it hits. A press swaps a button to its focus texture.
 * The release reuses the ray stored at press time, restores the normal texture and runs the
 * action: open the stage map, the collection or the options, or start a new game, with a
 * confirmation panel when progress exists. Stage buttons on the map play a voice clip and, after a
 * timed fade, load their scene. All scene objects are looked up by name in Awake and Start, so
 * those names must exist in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;

public class TitleManager : MonoBehaviour
{
    /// <summary>
    /// Inspector-assigned title buttons; only their textures are swapped here, their clicks are
    /// matched by object name.
    /// </summary>
    public GameObject NewGame, Saved, Item, Option;

    GameObject _clickEffect, _clickEffect2;
    /// <summary>
    /// Slot i holds the object named "Stage" + (i + 1), so _stage[0] is Stage1 and _stage[16] is
    /// Stage17; _stageUnlock follows the same indexing with the "_Unlock" suffix.
    /// </summary>
    GameObject[] _stage = new GameObject[17];
    GameObject[] _stageUnlock = new GameObject[17];
    GameObject _map, _mapExit;
    GameObject _option;
    GameObject _collect, _block1, _block2;
    GameObject _saveWarningBG, _saveWarningYes, _saveWarningNo, _blackBG, _saveWarningText;
    GameObject _logo, _logoBlack;
    GameObject _loading;

    Vector3 ScreenPos;
    /// <summary>
    /// Static and shared: MouseDownCheck builds the ray, MouseUpCheck casts it again and overwrites
    /// hit, and StageSelect and FadeIn2 later read hit.transform.name.
    /// </summary>
    public static Ray ray;
    public static RaycastHit hit;

    /// <summary>
    /// Master input gate checked by Update. Start sets it false, TitleDelay sets it true, and
    /// CallOption and FadeIn2 set it false again; being static, other scripts can reopen it.
    /// </summary>
    public static bool _titleControl;

    /// <summary>
    /// Materials loaded from Resources whose mainTexture is replaced just before a scene loads,
    /// choosing the talk images for that scene.
    /// </summary>
    Material tempMaterial;
    Material tempMaterial2;

    void Awake()
    {
        for (int i = 0; i < 17; i++)
        {
            _stage[i] = GameObject.Find("Stage" + (i + 1));
            _stageUnlock[i] = GameObject.Find("Stage" + (i + 1) + "_Unlock");
        }

        // Loads saved progress early so SaveAndLoad.Instance.getStage is ready before the first
        // click.
        SaveAndLoad.Instance.LoadStage();
    }

    // Use this for initialization
    void Start()
    {
        _clickEffect = GameObject.Find("Particle_ItemEquip");
        _clickEffect2 = GameObject.Find("Particle_ItemMix2");

        _map = GameObject.Find("Map");
        _mapExit = GameObject.Find("Map_Exit");

        // Keeps clicks ignored until TitleDelay reopens input one second later.
        _titleControl = false;

        _option = GameObject.Find("Option_Stage");

        _collect = GameObject.Find("Collection_Inv");

        _block1 = GameObject.Find("Block1");
        _block2 = GameObject.Find("Block2");

        _saveWarningBG = GameObject.Find("SaveWarningBG");
        _saveWarningNo = GameObject.Find("SaveWarningNo");
        _saveWarningYes = GameObject.Find("SaveWarningYes");
        _blackBG = GameObject.Find("AlphaBlackBG70Per");

        _logo = GameObject.Find("Logo");
        _logoBlack = GameObject.Find("LogoBlack");

        _loading = GameObject.Find("Loading");

        // The reset dialog buttons start on their normal textures; the press and release cases
        // swap between these and the focus textures.
        _saveWarningYes.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_202x44_reset_nor") as Texture2D;
        _saveWarningNo.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_202x44_cancel_nor") as Texture2D;

        tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;

        // Start continues at once; the coroutine only flips the input gate after its wait.
        StartCoroutine(TitleDelay());
    }
    IEnumerator TitleDelay()
    {
        yield return new WaitForSeconds(1f);
        _titleControl = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (_titleControl == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                MouseDownCheck();
            }

            if (Input.GetMouseButtonUp(0))
            {
                MouseUpCheck();
            }
        }
    }
    
    void MouseDownCheck()
    {
        // The ray is only built on press. The release casts this same ray, so the action goes to
        // the object under the pointer when it was pressed, not where it is released.
        ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
        // Only x and y of this point are used, to place the click particles.
        ScreenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            // Matching is by GameObject name, so renaming an object in the scene silently removes
            // its behaviour.
            switch (hit.transform.name)
            {
                case "New Game":
                    NewGame.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_new_focus") as Texture2D;
                    break;
                case "Saved":
                    Saved.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_saved_focus") as Texture2D;
                    break;
                case "Map_Exit":
                    _mapExit.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/Map/btn_300x98_focus") as Texture2D;
                    break;
                case "Item":
                    Item.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_item_focus") as Texture2D;
                    break;
                case "Option":
                    Option.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_op_focus") as Texture2D;
                    break;
                case "Title":
                    // The "Title" object only gets the second particle effect on press; its
                    // release case does nothing.
                    StartCoroutine(ClickEffect2());
                    break;
                case "SaveWarningNo":
                    _saveWarningNo.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_202x44_cancel_foc") as Texture2D;
                    break;
                case "SaveWarningYes":
                    _saveWarningYes.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_202x44_reset_foc") as Texture2D;
                    break;
				case "PrivacyPolicy":
					Application.OpenURL("http://privacy.example/policy");
					break;
            }
        }
    }

    void MouseUpCheck()
    {
        // Recasts the stored ray and rewrites the static hit, which StageSelect reads at the end
        // of this method.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            switch (hit.transform.name)
            {
                case "New Game":
                    NewGame.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_new_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);

                    // With getStage at 0 the prologue loads at once with no prompt; any other
                    // value first shows the reset confirmation, and the save is only wiped if
                    // SaveWarningYes is released.
                    if (SaveAndLoad.Instance.getStage == 0)
                    {
                        // Prologue talk textures go onto the shared materials before the scene
                        // loads, the same assignment FadeIn makes for the confirmed reset path.
                        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J1J5_Prologue") as Texture2D;
                        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C1C5_Prologue") as Texture2D;
                        Application.LoadLevel("StagePrologue");                        
                    }
                    else
                    {
                        NewGameWarning();
                    }

                    break;
                case "Saved":
                    Saved.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_saved_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);
                    CallSaved();
                    break;
                case "Map_Exit":
                    _mapExit.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/Map/btn_300x98_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);
                    ExitMap();
                    break;
                case "Item":
                    Item.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_item_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);
                    CallItem();
                    break;
                case "Option":
                    Option.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_op_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);
                    CallOption();
                    break;
                case "Title":
                    break;
                case "SaveWarningNo":
                    _saveWarningNo.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_202x44_cancel_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);
                    HideNewGameWarning();
                    break;
                case "SaveWarningYes":
                    _saveWarningYes.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_202x44_reset_nor") as Texture2D;
                    SoundController.PlaySound(SoundController.UI_Button1);
                    CallStage1();
                    // Both dialog buttons stop taking rays, so repeated taps during FadeIn's 1.4
                    // second wait cannot reset the data again or restart the load.
                    _saveWarningNo.collider.enabled = false;
                    _saveWarningYes.collider.enabled = false;
                    break;
                case "Logo":
                    // Stops every coroutine on this behaviour, including a running ShowLogo fade,
                    // so only SkipLogo's fade-out still changes the logo and the black overlay.
                    StopAllCoroutines();
                    StartCoroutine(SkipLogo());
                    break;
            }
            // Runs after every hit, whatever case matched above; it only acts on names "Stage1" to
            // "Stage17".
            StageSelect();
        }
    }

    /// <summary>
    /// Fades the logo alpha from 0 to 1 in 11 steps of 0.1 (about 1.1 s), holds 1.5 s, fades it
    /// back out, waits 0.5 s, then fades the black overlay out. While the logo shows, its collider
    /// is on so a tap reaches the "Logo" case.
    /// </summary>
    IEnumerator ShowLogo()
    {
        _logo.collider.enabled = true;

        for (int i = 0; i < 11; i++)
        {
            _logo.renderer.material.color = new Color(1, 1, 1, 0.1f * i);
            yield return new WaitForSeconds(.1f);
        }

        yield return new WaitForSeconds(1.5f);

        // Counts 10 down to 0 so alpha goes 1.0, 0.9 … 0.0; the last step reaches fully
        // transparent.
        for (int i = 10; i > -1; i--)
        {
            _logo.renderer.material.color = new Color(1, 1, 1, 0.1f * i);
            yield return new WaitForSeconds(.1f);
        }

        _logo.collider.enabled = false;

        yield return new WaitForSeconds(0.5f);

        for (int i = 10; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.1f * i);
            yield return new WaitForSeconds(.1f);
        }

        // Turning off the overlay's collider lets later rays reach the title objects instead of
        // stopping at it.
        _logoBlack.collider.enabled = false;
    }
    /// <summary>
    /// Hides the logo at once and fades only the black overlay, from alpha 1 to 0 over about 1.1 s,
    /// ending like ShowLogo with the overlay's collider off.
    /// </summary>
    IEnumerator SkipLogo()
    {
        _logo.renderer.material.color = new Color(1, 1, 1, 0);
        _logo.collider.enabled = false;
        for (int i = 10; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.1f * i);
            yield return new WaitForSeconds(.1f);
        }

        _logoBlack.collider.enabled = false;
    }

    /// <summary>
    /// Each stage button gets a click effect, starts FadeIn2 (which picks the scene from hit) and,
    /// for most names, a voice clip. Stage8 and Stage9 use the same clip.
    /// </summary>
    void StageSelect()
    {
        switch (hit.transform.name)
        {
            case "Stage1":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_river_forest);
                break;
            case "Stage2":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_white_desert);
                break;
            case "Stage3":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_north_hill);
                break;
            case "Stage4":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_starlit_pavilion);
                break;
            case "Stage5":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_yellow_desert);
                break;
            case "Stage6":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_lotus_pond);
                break;
            case "Stage7":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_black_desert);
                break;
            case "Stage8":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_blue_sea_shore);
                break;
            case "Stage9":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_blue_sea_shore);
                break;
            case "Stage10":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_white_starlit_pavilion);
                break;
            case "Stage11":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                break;

            case "Stage12":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_sweet_dew_drop_well);
                break;
            case "Stage13":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                break;
            case "Stage14":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_castle_gate);
                break;
            case "Stage15":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_four_seasons_palace);
                break;
            case "Stage16":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                SoundController.PlaySound(VoiceSource.map_royal_chamber);
                break;
            case "Stage17":
                StartCoroutine(ClickEffect());
                StartCoroutine(FadeIn2());
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Undoes CallSaved: hides the exit button, fades the map out and closes every stage entry.
    /// </summary>
    void ExitMap()
    {
        StartCoroutine(ClickEffect());
        _map.collider.enabled = false;
        _mapExit.renderer.enabled = false;
        _mapExit.collider.enabled = false;
        // Fades the map alpha from 1 to 0 over about 1.1 s; the map collider is already off from
        // the line above.
        StartCoroutine(MapAni2());

        // All 17 entries have both their collider and unlock marker switched off.
        for (int i = 0; i < 17; i++)
        {
            _stage[i].collider.enabled = false;
            _stageUnlock[i].renderer.enabled = false;
        }

        _stage[16].collider.enabled = false;
    }

    IEnumerator MapAni2()
    {
        for (int i = 10; i > -1; i--)
        {
            _map.renderer.material.color = new Color(1, 1, 1, 0.1f * i);
            yield return new WaitForSeconds(.1f);
        }

        _map.collider.enabled = false;
    }

    /// <summary>
    /// Reloads progress so the map reflects the current save, then opens the map and the stage
    /// entries that progress allows.
    /// </summary>
    void CallSaved()
    {
        SaveAndLoad.Instance.LoadStage();
        Debug.Log(SaveAndLoad.Instance.getStage);
        StartCoroutine(ClickEffect());
        _map.collider.enabled = true;
        _mapExit.renderer.enabled = true;
        _mapExit.collider.enabled = true;
        StartCoroutine(MapAni());

        // Stage1 is opened here as well as by the loop, so it is available even if the loop runs
        // zero times for a negative getStage.
        _stage[0].collider.enabled = true;
        _stageUnlock[0].renderer.enabled = true;
        
        // The bound is inclusive: getStage 3 opens indices 0 to 3, i.e. Stage1 to Stage4, and 0
        // opens Stage1 only.
        for (int i = 0; i <= SaveAndLoad.Instance.getStage; i++)
        {
            _stage[i].collider.enabled = true;
            _stageUnlock[i].renderer.enabled = true;
        }

    }

    /// <summary>
    /// Mirror of MapAni2: alpha 0 to 1 in 11 steps of 0.1 s; the collider was already enabled by
    /// CallSaved.
    /// </summary>
    IEnumerator MapAni()
    {
        for (int i = 0; i < 11; i++)
        {
            _map.renderer.material.color = new Color(1, 1, 1, 0.1f * i);
            yield return new WaitForSeconds(.1f);
        }

        _map.collider.enabled = true;
    }

    void CallItem()
    {
        // DontRequireReceiver means no error is raised if no component on the collection object
        // has ShowCollectionInv.
        _collect.SendMessage("ShowCollectionInv", SendMessageOptions.DontRequireReceiver);
        StartCoroutine(ClickEffect());
    }

    void CallOption()
    {
        Debug.Log("CallOption");
        StartCoroutine(ClickEffect());
        // Hands input over: title clicks stop and the options manager's static flag turns on.
        // Title input stays off until something sets _titleControl true again.
        _titleControl = false;
        TitleOptionManager._optionControl = true;
        _option.SendMessage("CallOption", SendMessageOptions.DontRequireReceiver);
       
    }

    /// <summary>
    /// Moves the particle emitter to the press position, keeping its own z for depth, and emits for
    /// 0.5 s. ScreenPos only changes on press, so release-triggered effects appear where the press
    /// happened.
    /// </summary>
    IEnumerator ClickEffect()
    {
        _clickEffect.transform.position = new Vector3(ScreenPos.x, ScreenPos.y, _clickEffect.transform.position.z);
        _clickEffect.particleEmitter.emit = true;

        yield return new WaitForSeconds(.5f);
        _clickEffect.particleEmitter.emit = false;
    }

    /// <summary>
    /// Same as ClickEffect but for the second emitter, used by the "Title" press.
    /// </summary>
    IEnumerator ClickEffect2()
    {
        _clickEffect2.transform.position = new Vector3(ScreenPos.x, ScreenPos.y, _clickEffect2.transform.position.z);
        _clickEffect2.particleEmitter.emit = true;

        yield return new WaitForSeconds(.5f);
        _clickEffect2.particleEmitter.emit = false;
    }

    /// <summary>
    /// Confirmed new game: wipes progress and items first, then FadeIn shows the loading screen and
    /// loads the prologue.
    /// </summary>
    void CallStage1()
    {
        SaveAndLoad.Instance.DataReset();
        SaveAndLoad.Instance.ResetItem();

        StartCoroutine(FadeIn());
        StartCoroutine(ClickEffect());
    }

    void NewGameWarning()
    {
        // Only language 1 uses the SaveWarningText object; values 0, 2 and 3 use the _E variant.
        // _saveWarningText must be set before it is shown below and hidden in HideNewGameWarning.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            _saveWarningText = GameObject.Find("SaveWarningText_E");
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            _saveWarningText = GameObject.Find("SaveWarningText");
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            _saveWarningText = GameObject.Find("SaveWarningText_E");
        }
        else if (PlayerPrefs.GetInt("Language") == 3)
        {
            _saveWarningText = GameObject.Find("SaveWarningText_E");
        }
                
        // Overlay, panel, both buttons and the chosen text are shown together; HideNewGameWarning
        // turns off exactly the same set.
        _blackBG.renderer.enabled = true;
        _blackBG.collider.enabled = true;

        _saveWarningBG.renderer.enabled = true;
        _saveWarningNo.renderer.enabled = true;
        _saveWarningNo.collider.enabled = true;
        _saveWarningYes.renderer.enabled = true;
        _saveWarningYes.collider.enabled = true;
        _saveWarningText.renderer.enabled = true;
    }

    /// <summary>
    /// Hides the text object chosen by the most recent NewGameWarning call.
    /// </summary>
    void HideNewGameWarning()
    {
        _blackBG.renderer.enabled = false;
        _blackBG.collider.enabled = false;

        _saveWarningBG.renderer.enabled = false;
        _saveWarningNo.renderer.enabled = false;
        _saveWarningNo.collider.enabled = false;
        _saveWarningYes.renderer.enabled = false;
        _saveWarningYes.collider.enabled = false;
        _saveWarningText.renderer.enabled = false;
    }

    /// <summary>
    /// Shows the loading overlay at once, plays the load sound, sets prologue textures, then after
    /// 1.4 s frees memory and loads StagePrologue.
    /// </summary>
    IEnumerator FadeIn()
    {
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        SoundController.PlaySound(SoundController.StageLoad);

        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J1J5_Prologue") as Texture2D;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C1C5_Prologue") as Texture2D;

        yield return new WaitForSeconds(1.4f);

        // Collects garbage and releases assets no longer referenced before the next scene is
        // loaded.
        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        Application.LoadLevel("StagePrologue");

    }

    /// <summary>
    /// Turns input off first, which also keeps the static hit unchanged, since only the mouse
    /// handlers write it. Then 3 s pass before the loading overlay appears and 1.4 s more before
    /// the scene loads, about 4.4 s in total.
    /// </summary>
    IEnumerator FadeIn2()
    {
        _titleControl = false;
        SoundController.PlaySound(SoundController.StageLoad);
        yield return new WaitForSeconds(3.0f);
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        yield return new WaitForSeconds(1.4f);

        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        // Button names are offset from scene names: button Stage2 loads scene "Stage1", Stage3
        // loads "Stage2", and Stage11 and Stage13 load the "-1" scenes.
        switch (hit.transform.name)
        {
            // Stage1 button loads the prologue scene with the prologue textures, the same as a new
            // game.
            case "Stage1":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J1J5_Prologue") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C1C5_Prologue") as Texture2D;
                Application.LoadLevel("StagePrologue");
                break;
            // Buttons with no texture lines load their scene and leave the materials' textures as
            // they already are.
            case "Stage2":
                Application.LoadLevel("Stage1");
                break;
            case "Stage3":
                Application.LoadLevel("Stage2");
                break;
            case "Stage4":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J6J17_Stage3") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C6C17_Stage3") as Texture2D;
                Application.LoadLevel("Stage3");
                break;
            case "Stage5":
                Application.LoadLevel("Stage4");
                break;
            case "Stage6":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J18J25_Stage5") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C18C25_Stage5") as Texture2D;
                Application.LoadLevel("Stage5");
                break;
            case "Stage7":
                Application.LoadLevel("Stage6");
                break;
            case "Stage8":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J26J32_Stage7") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C26C32_Stage7") as Texture2D;
                Application.LoadLevel("Stage7");
                break;
            case "Stage9":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J33J35_Stage8") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C33C35_Stage8") as Texture2D;
                Application.LoadLevel("Stage8");
                break;
            case "Stage10":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J36J48_Stage9") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C36C48_Stage9") as Texture2D;
                Application.LoadLevel("Stage9");
                break;
            case "Stage11":
                Application.LoadLevel("Stage9-1");
                break;

            case "Stage12":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J49J56_Stage10") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C49C56_Stage10") as Texture2D;
                Application.LoadLevel("Stage10");
                break;
            case "Stage13":
                Application.LoadLevel("Stage10-1");
                break;
            case "Stage14":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J57J61_Stage11") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C57C61_Stage11") as Texture2D;
                Application.LoadLevel("Stage11");
                break;
            case "Stage15":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J62J63_Stage12") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C64C65_Stage12") as Texture2D;
                Application.LoadLevel("Stage12");
                break;
            case "Stage16":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J66J74_Stage13") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C66C74_Stage13") as Texture2D;
                Application.LoadLevel("Stage13");
                break;
            // The last button loads StageReturn rather than a numbered stage.
            case "Stage17":
                tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J75J85_Return") as Texture2D;
                tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C75C85_Return") as Texture2D;
                Application.LoadLevel("StageReturn");
                break;
            default:
                break;
        }

    }
}
