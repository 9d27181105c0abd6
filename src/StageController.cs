/*
 * Runs a scripted dialogue scene in which taps on named colliders advance per-character step
 * counters. A shared textState picks both which fade-to-black transition plays when a dialogue
 * closes and which line appears once the scene fades back in. TextEventOff hides the text
 * background, starts the SceneNStart coroutine matching the current textState and sets control to
 * 1 so clicks are ignored. Each SceneNStart fades out, swaps background or music, fades in and
 * calls TextEventOn, which reopens the text background, reveals the next line through TextStage
 * and sets control back to 0. The last transition loads the StageEpilogue level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StageController : MonoBehaviour
{
    // objs
	private GameObject BG1;
	private GameObject BG2;
    private GameObject _loading;
    private GameObject _logoBlack;
    private GameObject _textBG;
    private GameObject _alphaBlack;
    private GameObject _talkFatherText1;
    private GameObject _talkFatherText2;
    private GameObject _fatherTouch;
    private GameObject _onuleTouch;
    private GameObject _talkDragonText1;
    private GameObject _dragonTouch;
    private GameObject _lotusTouch;
    private GameObject _talkLotusText;
    /// <summary>
    /// Holds the seven language-specific Onule lines, indexed 0 to 6; _onuleTextState mostly
    /// selects which one a tap hides.
    /// </summary>
    private GameObject[] _talkOnuleText;

    // Click
    private Ray ray;
    private RaycastHit hit;
    private Vector3 ScreenPos;

    // int
    public int textState;
    /// <summary>
    /// Stays 0 until the first father line closes, then becomes 1; it selects the branch a father
    /// tap takes.
    /// </summary>
    private int _fatherTextState;
    /// <summary>
    /// Step of the Onule branch, 0 to 6, set by the Onule, father and dragon taps.
    /// </summary>
    private int _onuleTextState;
    /// <summary>
    /// At 0, Update passes clicks to MouseClickDown; at 1, clicks are blocked while a transition
    /// coroutine runs.
    /// </summary>
    private int control;

    // sound
    AudioClip fourseason;
    AudioClip winterpavilion;
    AudioClip bluesea;
    AudioClip lotuspond;
    AudioClip pavilion;

    /// <summary>
    /// Material assets loaded in Awake whose main texture is replaced with a Return image.
    /// </summary>
    Material tempMaterial;
	Material tempMaterial2;
	
    void Awake()
    {
		// A stored Music value of 1 mutes the scene audio and 0 plays it at full volume; a missing
		// key reads as 0, and any other value leaves the volume as set on the component.
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			transform.audio.volume = 0;
		}
		else if (PlayerPrefs.GetInt("Music") == 0)
		{
			transform.audio.volume = 1;
		}

        // The texture is assigned to the loaded material asset itself, so every renderer sharing
        // Talk_Japan or Talk_China shows the Return image.
        tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J75J85_Return") as Texture2D;

        tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C75C85_Return") as Texture2D;
    }

    void Start()
    {
        // Clip order: fourseason plays at start, and winterpavilion, bluesea, lotuspond and
        // pavilion play in Scene3Start to Scene6Start; Scene2Start keeps the current track.
        fourseason      = Resources.Load("Sound/BGM/CalriNex_Onuri_BGM_FourSeasonsPalace") as AudioClip;
        winterpavilion  = Resources.Load("Sound/BGM/CalriNex_Onuri_BGM_StarlitPavilionWinter") as AudioClip;
        bluesea         = Resources.Load("Sound/BGM/CalriNex_Onuri_BGM_BlueSeaShore2") as AudioClip;
        lotuspond       = Resources.Load("Sound/BGM/CalriNex_Onuri_BGM_LotusPond") as AudioClip;
        pavilion        = Resources.Load("Sound/BGM/CalriNex_Onuri_BGM_StarlitPavilion") as AudioClip;

        BG1        = GameObject.Find("ReturnBG1");
        BG2        = GameObject.Find("ReturnBG2");
        _loading   = GameObject.Find("Loading");
        _logoBlack = GameObject.Find("LogoBlack");
        // The text background is both drawn and clickable while a dialogue is open.
        _textBG    = GameObject.Find("UI_TextBG");
        _alphaBlack = GameObject.Find("AlphaBlackBG70Per");
        
        // The dialogue starts at step 0 with both branch counters reset.
        textState        = 0;
        _talkOnuleText = new GameObject[7];
        _fatherTextState = 0;
        _onuleTextState  = 0;
        
        control = 0;

        // Language values 0 to 3 pick the matching text objects; any other value leaves every text
        // field unassigned.
        switch (PlayerPrefs.GetInt("Language"))
        {
            // English
            case 0:
                _talkFatherText1 = GameObject.Find("Talk_E_FatherText1");
                _talkFatherText2 = GameObject.Find("Talk_E_FatherText2");

                _talkOnuleText[0] = GameObject.Find("Talk_E_OnuleText1");
                _talkOnuleText[1] = GameObject.Find("Talk_E_OnuleText2");
                _talkOnuleText[2] = GameObject.Find("Talk_E_OnuleText3");
                _talkOnuleText[3] = GameObject.Find("Talk_E_OnuleText4");
                _talkOnuleText[4] = GameObject.Find("Talk_E_OnuleText5");
                _talkOnuleText[5] = GameObject.Find("Talk_E_OnuleText6");
                _talkOnuleText[6] = GameObject.Find("Talk_E_OnuleText7");

                _talkDragonText1 = GameObject.Find("Talk_E_DragonText1");
                _talkLotusText = GameObject.Find("Talk_E_LotusText1");
                break;
            // Korean
            case 1:
                _talkFatherText1 = GameObject.Find("Talk_FatherText1");
                _talkFatherText2 = GameObject.Find("Talk_FatherText2");

                _talkOnuleText[0] = GameObject.Find("Talk_OnuleText1");
                _talkOnuleText[1] = GameObject.Find("Talk_OnuleText2");
                _talkOnuleText[2] = GameObject.Find("Talk_OnuleText3");
                _talkOnuleText[3] = GameObject.Find("Talk_OnuleText4");
                _talkOnuleText[4] = GameObject.Find("Talk_OnuleText5");
                _talkOnuleText[5] = GameObject.Find("Talk_OnuleText6");
                _talkOnuleText[6] = GameObject.Find("Talk_OnuleText7");
                
                _talkDragonText1 = GameObject.Find("Talk_DragonText1");
                _talkLotusText = GameObject.Find("Talk_LotusText1");
                break;
            // Japanese
            case 2:
                _talkFatherText1 = GameObject.Find("Talk_J_FatherText1");
                _talkFatherText2 = GameObject.Find("Talk_J_FatherText2");

                _talkOnuleText[0] = GameObject.Find("Talk_J_OnuleText1");
                _talkOnuleText[1] = GameObject.Find("Talk_J_OnuleText2");
                _talkOnuleText[2] = GameObject.Find("Talk_J_OnuleText3");
                _talkOnuleText[3] = GameObject.Find("Talk_J_OnuleText4");
                _talkOnuleText[4] = GameObject.Find("Talk_J_OnuleText5");
                _talkOnuleText[5] = GameObject.Find("Talk_J_OnuleText6");
                _talkOnuleText[6] = GameObject.Find("Talk_J_OnuleText7");

                _talkDragonText1 = GameObject.Find("Talk_J_DragonText1");
                _talkLotusText = GameObject.Find("Talk_J_LotusText1");
                break;
            // Chinese
            case 3:
                _talkFatherText1 = GameObject.Find("Talk_C_FatherText1");
                _talkFatherText2 = GameObject.Find("Talk_C_FatherText2");
                
                _talkOnuleText[0] = GameObject.Find("Talk_C_OnuleText1");
                _talkOnuleText[1] = GameObject.Find("Talk_C_OnuleText2");
                _talkOnuleText[2] = GameObject.Find("Talk_C_OnuleText3");
                _talkOnuleText[3] = GameObject.Find("Talk_C_OnuleText4");
                _talkOnuleText[4] = GameObject.Find("Talk_C_OnuleText5");
                _talkOnuleText[5] = GameObject.Find("Talk_C_OnuleText6");
                _talkOnuleText[6] = GameObject.Find("Talk_C_OnuleText7");

                _talkDragonText1 = GameObject.Find("Talk_C_DragonText1");
                _talkLotusText = GameObject.Find("Talk_C_LotusText1");
                break;
            default:
                break;
        }

        // The tap colliders are the same for all languages; only their text objects differ.
        _onuleTouch = GameObject.Find("Talk_OnuleTouch");
        _fatherTouch = GameObject.Find("Talk_FatherTouch");
        _dragonTouch = GameObject.Find("Talk_DragonTouch");
        _lotusTouch = GameObject.Find("Talk_LotusTouch");

        // Scene1Start fades in from black and then opens the first dialogue.
        StartCoroutine(Scene1Start());

        // check
        SaveAndLoad.Instance.LoadStage();
        // Raises the saved stage to 16 when it is below 17. For example, a stored 10 becomes 16,
        // while 17 or higher is kept.
        if (SaveAndLoad.Instance.getStage < 17)
        {
            SaveAndLoad.Instance.SaveStage(16);
        }
    }
	
    void Update()
    {
        // Clicks are handled only while control is 0, that is, between TextEventOn and the next
        // TextEventOff.
        if(control == 0 && Input.GetMouseButtonDown(0))
        {
            MouseClickDown();
        }

        // Escape is checked regardless of control, so it also works during transitions.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
            FlurryAndroid.onEndSession();
        }
    }

    private void MouseClickDown()
    {
        // Only the nearest collider under the pointer counts; its object name selects the action,
        // and names that match no case are ignored.
        ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
        if(Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            ScreenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            switch(hit.transform.name)
            {
                // Tapping the text background closes the dialogue with the current textState and
                // runs the same transition as finishing its line.
                case "UI_TextBG":
                    TextEventOff();
                    break;
                #region Onule
                case "Talk_OnuleTouch":
                    // Each Onule case hides the line it showed, then either hands the tap to
                    // another character or closes the dialogue to start the next transition. For
                    // example, at state 1 TextEventOff runs with textState 2 and starts
                    // Scene4Start; textState then becomes 3, so the dragon line follows.
                    switch(_onuleTextState)
                    {
                        case 0:
                            // First tap: Onule's opening line gives way to the father's first
                            // line, with no scene change.
                            _onuleTouch.collider.enabled    = false;
                            _talkOnuleText[0].renderer.enabled  = false;
                            _fatherTouch.collider.enabled   = true;
                            _talkFatherText1.renderer.enabled   = true;
                            break;
                        case 1:
                            _onuleTouch.collider.enabled    = false;
                            _talkOnuleText[1].renderer.enabled  = false;
                            TextEventOff();
                            textState       = 3;
                            break;
                        // Closes with textState 3 (Scene5Start), then moves to step 4 and Onule
                        // state 3 for the line revealed after the fade.
                        case 2:
                            _onuleTouch.collider.enabled = false;
                            _talkOnuleText[2].renderer.enabled = false;
                            TextEventOff();
                            textState = 4;
                            _onuleTextState = 3;
                            break;
                        // Onule's collider is switched off here, and only the lotus tap switches
                        // it back on.
                        case 3:
                            _onuleTouch.collider.enabled = false;
                            _talkOnuleText[3].renderer.enabled = false;
                            _lotusTouch.collider.enabled = true;
                            _talkLotusText.renderer.enabled = true;
                            _onuleTextState = 4;
                            break;
                        // The only Onule case that keeps its collider on, so the next tap reaches
                        // state 5 within the same scene.
                        case 4:
                            _talkOnuleText[4].renderer.enabled = false;
                            _talkOnuleText[5].renderer.enabled = true;                            
                            _onuleTextState = 5;
                            break;
                        // Closes with textState 4 to run Scene6Start, then moves to step 5 so the
                        // final Onule line appears after the fade.
                        case 5:
                            _talkOnuleText[5].renderer.enabled = false;
                            _onuleTouch.collider.enabled = false;
                            TextEventOff();
                            textState = 5;
                            _onuleTextState = 6;
                            break;
                        // Final line: TextEventOff runs with textState 5 and starts Scene7Start,
                        // which loads the epilogue.
                        case 6:
                            _talkOnuleText[6].renderer.enabled = false;
                            _onuleTouch.collider.enabled = false;
                            TextEventOff();
                            break;
                        default:
                            break;
                    }
                    break;
                case "Talk_LotusTouch":
                    _talkOnuleText[4].renderer.enabled = true;
                    _onuleTouch.collider.enabled    = true;
                    _talkLotusText.renderer.enabled = false;
                    _lotusTouch.collider.enabled    = false;
                    break;
                #endregion
                #region Dragon
                case "Talk_DragonTouch":
                    _dragonTouch.collider.enabled       = false;
                    _talkDragonText1.renderer.enabled   = false;
                    _onuleTouch.collider.enabled        = true;
                    _talkOnuleText[2].renderer.enabled      = true;
                    _onuleTextState = 2;
                    break;
                #endregion
                #region Father
                case "Talk_FatherTouch":
                    switch(_fatherTextState)
                    {
                        // Closes with textState 0 (Scene2Start), then sets textState to 1 so the
                        // second father line shows after the fade.
                        case 0:
                            _talkFatherText1.renderer.enabled   = false;
                            _fatherTouch.collider.enabled       = false;
                            TextEventOff();
                            textState       = 1;
                            _fatherTextState = 1;
                            break;
                        // Closes with textState 1 (Scene3Start), moves to step 2 and sets the
                        // Onule branch to state 1 for the line revealed next.
                        case 1:
                            _fatherTouch.collider.enabled       = false;
                            _talkFatherText2.renderer.enabled   = false;
                            TextEventOff();
                            textState   = 2;
                            _onuleTextState = 1;
                            break;
                        default:
                            break;
                    }
                    
                    break;
                    #endregion
                default:
                    break;
            }
        }
    }

    private IEnumerator TextStage()
    {
        // The zero wait still suspends the coroutine, so the reveal happens on a later frame,
        // after TextEventOn has set control back to 0.
        yield return new WaitForSeconds(0f);

        // Reveals the line and enables the tap collider for the current step; textState values
        // outside 0 to 5 reveal nothing.
        if(textState == 0)
        {
            _onuleTouch.collider.enabled    = true;
            _talkOnuleText[0].renderer.enabled  = true;
        }
        else if(textState == 1)
        {
            _fatherTouch.collider.enabled    = true;
            _talkFatherText2.renderer.enabled = true;
        }
        else if(textState == 2)
        {
            _onuleTouch.collider.enabled = true;
            _talkOnuleText[1].renderer.enabled = true;
        }
        else if(textState == 3)
        {
            _talkDragonText1.renderer.enabled = true;
            _dragonTouch.collider.enabled = true;
        }
        else if (textState == 4)
        {
            _onuleTouch.collider.enabled = true;
            _talkOnuleText[3].renderer.enabled = true;
        } 
        else if(textState == 5)
        {
            _onuleTouch.collider.enabled = true;
            _talkOnuleText[6].renderer.enabled = true;
        }
    }

    /// <summary>
    /// Called at the end of every fade-in transition to reopen input for the dialogue.
    /// </summary>
    private void TextEventOn()
    {
        _textBG.renderer.enabled = true;
        _textBG.collider.enabled = true;
        StartCoroutine(TextStage());
        control = 0;
    }

    /// <summary>
    /// Branches on textState before callers update it, so the transition played belongs to the step
    /// being closed: values 0 to 5 start Scene2Start to Scene7Start.
    /// </summary>
    private void TextEventOff()
    {
        _textBG.renderer.enabled = false;
        _textBG.collider.enabled = false;

        if(textState == 0)
        {
        StartCoroutine(Scene2Start());
        }
        else if(textState == 1)
        {
            StartCoroutine(Scene3Start());
        }
        else if(textState == 2)
        {
            StartCoroutine(Scene4Start());
        }
        else if(textState == 3)
        {
            StartCoroutine(Scene5Start());
        }
        else if(textState == 4)
        {
            StartCoroutine(Scene6Start());
        }
        else if(textState == 5)
        {
            StartCoroutine(Scene7Start());
        }
        // Set after the coroutine starts, so clicks stay blocked until that transition ends in
        // TextEventOn; when textState is outside 0 to 5, no transition starts and clicks stay
        // blocked.
        control = 1;
    }

    IEnumerator Scene1Start()
    {
        // The black overlay's collider is on while it fades and is switched off again once the
        // scene is visible.
        _logoBlack.collider.enabled = true;

        // Fade-in: alpha falls from 1.5 to 0 in 31 steps of 0.05, about 0.93 seconds at 0.03
        // seconds a step, and drops below 1.0 only after i reaches 20.
        for (int i = 30; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }

        // The first track starts only after the fade-in.
        SoundController.BGMChanger(transform, fourseason);
        transform.audio.Play();
        yield return new WaitForSeconds(1.0f);
        _logoBlack.collider.enabled = false;
        TextEventOn();
        
    }
    IEnumerator Scene2Start()
    {
        yield return new WaitForSeconds(2.0f);
        _logoBlack.collider.enabled = true;
        // The fade-out mirrors the fade-in: alpha rises from 0 to 1.5 and reaches 1.0 at i = 20.
        for (int i = 0; i < 31; i++)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }

        yield return new WaitForSeconds(1f);
        // The background changes while the screen is black, so the swap is not seen.
        BG1.renderer.material.mainTexture = Resources.Load("Texture/StageReturn/06_Return") as Texture2D;
        for (int i = 30; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }
        yield return new WaitForSeconds(1.0f);
        _logoBlack.collider.enabled = false;
        TextEventOn();
    }
    IEnumerator Scene3Start()
    {
        yield return new WaitForSeconds(2.0f);
        _logoBlack.collider.enabled = true;
        for (int i = 0; i < 31; i ++)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }

        yield return new WaitForSeconds(1f);
        BG1.renderer.material.mainTexture = Resources.Load("Texture/StageReturn/02_Return") as Texture2D;

        // The music switches in the same black interval as the background.
        SoundController.BGMChanger(transform, winterpavilion);
        transform.audio.Play();

        for (int i = 30; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }
        yield return new WaitForSeconds(1.0f);
        _logoBlack.collider.enabled = false;
        TextEventOn();
    }
    IEnumerator Scene4Start()
    {
        yield return new WaitForSeconds(2.0f);
        _logoBlack.collider.enabled = true;
        for (int i = 0; i < 31; i ++)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }

        yield return new WaitForSeconds(1f);
        
        SoundController.BGMChanger(transform, bluesea);
		transform.audio.Play();
        BG1.renderer.material.mainTexture = Resources.Load("Texture/StageReturn/03_Return") as Texture2D;
        
        for (int i = 30; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }
        yield return new WaitForSeconds(1.0f);
        _logoBlack.collider.enabled = false;
        TextEventOn();
    }
    IEnumerator Scene5Start()
    {
        yield return new WaitForSeconds(2.0f);
        _logoBlack.collider.enabled = true;
        for (int i = 0; i < 31; i ++)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }

        yield return new WaitForSeconds(1f);
        
        SoundController.BGMChanger(transform, lotuspond);
        transform.audio.Play();
        BG1.renderer.material.mainTexture = Resources.Load("Texture/StageReturn/04_Return") as Texture2D;
        
        for (int i = 30; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }
        yield return new WaitForSeconds(1.0f);
        _logoBlack.collider.enabled = false;
        TextEventOn();
    }
    IEnumerator Scene6Start()
    {
        yield return new WaitForSeconds(2.0f);
        _logoBlack.collider.enabled = true;
        for (int i = 0; i < 31; i ++)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }

        yield return new WaitForSeconds(1f);

        SoundController.BGMChanger(transform, pavilion);
        transform.audio.Play();
        // Rather than loading a new texture, this transition hides BG1 and shows BG2.
        BG1.renderer.enabled = false;
        BG2.renderer.enabled = true;
        
        for (int i = 30; i > -1; i--)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }
        yield return new WaitForSeconds(1.0f);
        _logoBlack.collider.enabled = false;
        TextEventOn();
    }
    IEnumerator Scene7Start()
    {
        yield return new WaitForSeconds(2.0f);
        _logoBlack.collider.enabled = true;
        for (int i = 0; i < 31; i ++)
        {
            _logoBlack.renderer.material.color = new Color(0, 0, 0, 0.05f * i);
            yield return new WaitForSeconds(0.03f);
        }
        // No fade-in follows; the next level loads while the overlay is still black.
        yield return new WaitForSeconds(1.4f);
        Application.LoadLevel("StageEpilogue");
    }
}
