/*
 * Runs this stage's click-through dialogue as three threads: a voice, the character drawn by
 * _talkOnule, and a mother/father pair. Each line of dialogue is a scene object that is shown or
 * hidden by toggling its renderer and, for the clickable "Touch" objects, its collider. Start
 * picks the text objects for the language stored in PlayerPrefs. TalkStart1 and TalkStart2 reveal
 * the opening line of the voice and mother threads. While the static _talking flag is set, Update
 * advances whichever thread's touch object was clicked. Closing steps send TextEventOff to the
 * OnuleBox object.
 */
using System.Collections;
using UnityEngine;

public class Stage13TextControl : MonoBehaviour
{
    /// <summary>
    /// Gates all click handling in Update; while false, clicks are ignored. Nothing in this class
    /// sets it, and being static it is shared by every instance.
    /// </summary>
    public static bool _talking;
    /// <summary>
    /// Progress counters for each thread. VoiceTalkState goes 0, 1, 2 and also selects which
    /// _voiceText entry ShowText reveals. OnuleTalkState goes 0, 1. MotherTalkState goes 0, 1, 2.
    /// None of them ever go back down.
    /// </summary>
    int VoiceTalkState, OnuleTalkState, MotherTalkState;

    GameObject[] _voiceText;
    GameObject[] _onuleText;
    GameObject[] _motherText;
    GameObject _talkVoiceTouch, _onuleBox, _talkOnule, _talkOnuleTouch;
    GameObject _talkMother, _talkFather, _talkMotherTouch, _talkFatherTouch;
    GameObject _fatherText;

    private Material tempMaterial;
    private Material tempMaterial2;

    /// <summary>
    /// Assigns this stage's dialogue textures to the Japanese and Chinese talk materials loaded
    /// from Resources. This changes the loaded material assets themselves.
    /// </summary>
    void Awake()
    {
        tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J66J74_Stage13") as Texture2D;


        tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C66C74_Stage13") as Texture2D;
    }


    /// <summary>
    /// Resets the counters and looks up every dialogue object by name. Those objects must exist and
    /// be active in the scene at this point.
    /// </summary>
    void Start()
    {
        VoiceTalkState = 0;
        OnuleTalkState = 0;
        MotherTalkState = 0;

        _onuleBox = GameObject.Find("OnuleBox");

        _voiceText = new GameObject[3];
        _talkVoiceTouch = GameObject.Find("Talk_VoiceTouch");
        _talkOnule = GameObject.Find("Talk_Onule");
        _talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
        _onuleText = new GameObject[2];
        _talkMother = GameObject.Find("Talk_Mother");
        _talkFather = GameObject.Find("Talk_Father");
        _talkMotherTouch = GameObject.Find("Talk_MotherTouch");
        _talkFatherTouch = GameObject.Find("Talk_FatherTouch");
        _motherText = new GameObject[3];
        // Language 0 uses the "Talk_E_" names, 1 the unprefixed names, 2 "Talk_J_" and 3
        // "Talk_C_". For any other value the text arrays keep null entries and _fatherText stays
        // null.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            _voiceText[0] = GameObject.Find("Talk_E_VoiceText1");
            _voiceText[1] = GameObject.Find("Talk_E_VoiceText2");
            _voiceText[2] = GameObject.Find("Talk_E_VoiceText3");
            _onuleText[0] = GameObject.Find("Talk_E_OnuleText1");
            _onuleText[1] = GameObject.Find("Talk_E_OnuleText2");
            _motherText[0] = GameObject.Find("Talk_E_MotherText1");
            _motherText[1] = GameObject.Find("Talk_E_MotherText2");
            _motherText[2] = GameObject.Find("Talk_E_MotherText3");
            _fatherText = GameObject.Find("Talk_E_FatherText1");
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            _voiceText[0] = GameObject.Find("Talk_VoiceText1");
            _voiceText[1] = GameObject.Find("Talk_VoiceText2");
            _voiceText[2] = GameObject.Find("Talk_VoiceText3");
            _onuleText[0] = GameObject.Find("Talk_OnuleText1");
            _onuleText[1] = GameObject.Find("Talk_OnuleText2");
            _motherText[0] = GameObject.Find("Talk_MotherText1");
            _motherText[1] = GameObject.Find("Talk_MotherText2");
            _motherText[2] = GameObject.Find("Talk_MotherText3");
            _fatherText = GameObject.Find("Talk_FatherText1");
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            _voiceText[0] = GameObject.Find("Talk_J_VoiceText1");
            _voiceText[1] = GameObject.Find("Talk_J_VoiceText2");
            _voiceText[2] = GameObject.Find("Talk_J_VoiceText3");
            _onuleText[0] = GameObject.Find("Talk_J_OnuleText1");
            _onuleText[1] = GameObject.Find("Talk_J_OnuleText2");
            _motherText[0] = GameObject.Find("Talk_J_MotherText1");
            _motherText[1] = GameObject.Find("Talk_J_MotherText2");
            _motherText[2] = GameObject.Find("Talk_J_MotherText3");
            _fatherText = GameObject.Find("Talk_J_FatherText1");
        }
        else if (PlayerPrefs.GetInt("Language") == 3)
        {
            _voiceText[0] = GameObject.Find("Talk_C_VoiceText1");
            _voiceText[1] = GameObject.Find("Talk_C_VoiceText2");
            _voiceText[2] = GameObject.Find("Talk_C_VoiceText3");
            _onuleText[0] = GameObject.Find("Talk_C_OnuleText1");
            _onuleText[1] = GameObject.Find("Talk_C_OnuleText2");
            _motherText[0] = GameObject.Find("Talk_C_MotherText1");
            _motherText[1] = GameObject.Find("Talk_C_MotherText2");
            _motherText[2] = GameObject.Find("Talk_C_MotherText3");
            _fatherText = GameObject.Find("Talk_C_FatherText1");
        }

        // The character's portrait starts as onuri_04. The father branch in Update later swaps it
        // to onuri_03.
        _talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_04") as Texture2D;
    }

    /// <summary>
    /// On left-button release, the name of the transform recorded in StageManager.hit selects which
    /// thread advances. The per-thread counter then selects the step.
    /// </summary>
    void Update()
    {
        if (_talking)
        {
            if (Input.GetMouseButtonUp(0))
            {
                switch (StageManager.hit.transform.name)
                {
                    case "Talk_VoiceTouch":
                        switch (VoiceTalkState)
                        {
                            case 0:
                                _voiceText[0].renderer.enabled = false;
                                _talkVoiceTouch.collider.enabled = false;
                                _onuleText[0].renderer.enabled = true;

                                _talkOnule.renderer.enabled = true;
                                _talkOnuleTouch.collider.enabled = true;

                                VoiceTalkState = 1;
                                break;
                            case 1:
                                _voiceText[1].renderer.enabled = false;
                                _talkVoiceTouch.collider.enabled = false;

                                VoiceTalkState = 2;

                                _onuleBox.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);
                                break;
                            case 2:
                                _voiceText[2].renderer.enabled = false;
                                _talkVoiceTouch.collider.enabled = false;

                                _onuleBox.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);
                                break;
                        }
                        break;
                    case "Talk_OnuleTouch":
                        switch (OnuleTalkState)
                        {
                            case 0:
                                _onuleText[0].renderer.enabled = false;
                                _talkOnule.renderer.enabled = false;
                                _talkOnuleTouch.collider.enabled = false;

                                _voiceText[1].renderer.enabled = true;
                                _talkVoiceTouch.collider.enabled = true;

                                OnuleTalkState = 1;
                                break;
                            // This branch is only reached after the character's first reply has
                            // been clicked, which sets OnuleTalkState to 1. It then fires when the
                            // father branch re-shows the character with its second line.
                            case 1:

                                _onuleText[1].renderer.enabled = false;
                                _talkOnule.renderer.enabled = false;
                                _talkOnuleTouch.collider.enabled = false;


                                _onuleBox.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);
                                break;
                        }
                        break;
                    // Ends the father line and brings the character back with a different portrait
                    // and its second reply. Clicking that reply runs the OnuleTalkState 1 branch
                    // above.
                    case "Talk_FatherTouch":
                        _fatherText.renderer.enabled = false;
                        _talkFather.renderer.enabled = false;
                        _talkFatherTouch.collider.enabled = false;


                        _talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_03") as Texture2D;

                        _onuleText[1].renderer.enabled = true;
                        _talkOnule.renderer.enabled = true;
                        _talkOnuleTouch.collider.enabled = true;
                        break;
                    // The mother thread runs 0 to 1 to 2, with the portrait switching to mother_01
                    // after the first click. Step 2 leaves MotherTalkState at 2, hides the mother
                    // and hands over to the father's line and touch.
                    case "Talk_MotherTouch":
                        switch (MotherTalkState)
                        {
                            case 0:
                                _motherText[0].renderer.enabled = false;

                                _talkMother.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/mother_01") as Texture2D;


                                _motherText[1].renderer.enabled = true;
                                MotherTalkState = 1;
                                break;
                            case 1:
                                _motherText[1].renderer.enabled = false;

                                _motherText[2].renderer.enabled = true;
                                MotherTalkState = 2;
                                break;
                            case 2:
                                _motherText[2].renderer.enabled = false;
                                _talkMother.renderer.enabled = false;
                                _talkMotherTouch.collider.enabled = false;

                                _fatherText.renderer.enabled = true;
                                _talkFather.renderer.enabled = true;
                                _talkFatherTouch.collider.enabled = true;
                                break;
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Starts the voice thread's reveal as a coroutine.
    /// </summary>
    void TalkStart1()
    {
        StartCoroutine(ShowText());
    }

    /// <summary>
    /// Yielding a zero-second wait defers the reveal to a later frame instead of doing it inside
    /// the TalkStart1 call. The line shown depends on VoiceTalkState. For example, after the
    /// exchange 0, character reply, 1 has finished, the state is 2, so a second TalkStart1 shows
    /// _voiceText[2].
    /// </summary>
    IEnumerator ShowText()
    {
        yield return new WaitForSeconds(0.0f);
        _voiceText[VoiceTalkState].renderer.enabled = true;


        _talkVoiceTouch.collider.enabled = true;
    }

    /// <summary>
    /// Starts the mother thread's reveal as a coroutine.
    /// </summary>
    void TalkStart2()
    {
        StartCoroutine(ShowText2());
    }

    IEnumerator ShowText2()
    {
        yield return new WaitForSeconds(0.0f);
        _talkMother.renderer.enabled = true;
        _talkMotherTouch.collider.enabled = true;
        _motherText[0].renderer.enabled = true;
    }
}
