/*
 * Runs the two stage 5 dialogues between the player character and the lotus by swapping plates on
 * each tap. Awake points the shared Japanese and Chinese talk materials at this stage's text
 * images. Start keeps one language's four lines per speaker and destroys the rest, and TalkStart1
 * or TalkStart2 opens a talk. While _talking is true, Update reads StageManager.hit on each tap
 * and advances whichever speaker's touch plate was hit. It uses two counters that carry over from
 * the first talk into the second. The last step of each talk clears _talking and sends CallTextOff
 * to the object tagged OnuleBox.
 */
using UnityEngine;

public class Stage5TalkControl : MonoBehaviour
{

    /// <summary>
    /// Index i holds the text object whose name ends in i + 1, for the language chosen in Start.
    /// </summary>
    GameObject[] _lotusText;
    GameObject[] _onuleText;
    GameObject _talkOnule;
    GameObject _talkLotus;
    GameObject _talkOnuleTouch;
    GameObject _talkLotusTouch;
    GameObject Onule;

    public static bool _talking;

    /// <summary>
    /// Each speaker's touch plate has its own step counter. Neither is reset between talks, so the
    /// second talk starts with both at 1, where the first left them.
    /// </summary>
    int OnuletalkState;
    int LotusTalkState;

    Material _talkMaterial;
    Material _talkMaterial2;

    void Awake()
    {
        // Setting mainTexture on the loaded Material changes the shared asset for every renderer
        // using it; Stage5Interect.NextScene later points the same materials at the next stage's
        // images.
        _talkMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        _talkMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J18J25_Stage5") as Texture2D;

        _talkMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
        _talkMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C18C25_Stage5") as Texture2D;
    }

    void Start()
    {
        _talkOnule = GameObject.Find("Talk_Onule");
        _talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
        _talkLotus = GameObject.Find("Talk_Lotus");
        _talkLotusTouch = GameObject.Find("Talk_LotusTouch");
        Onule = GameObject.FindWithTag("OnuleBox");
        _talking = false;
        _onuleText = new GameObject[4];
        _lotusText = new GameObject[4];
        // GetInt returns 0 when the key is missing, which gives the Talk_E objects. 1 keeps the
        // unprefixed ones, 2 the Talk_J ones and 3 the Talk_C ones. Any other value leaves both
        // arrays holding nulls.
        switch (PlayerPrefs.GetInt("Language"))
        {
            case 0:
                for(int i=0;i<4;i++){
                    _onuleText[i] = GameObject.Find("Talk_E_OnuleText" + (i + 1));
                    Destroy(GameObject.Find("Talk_OnuleText"+(i+1)));
                    Destroy(GameObject.Find("Talk_C_OnuleText" + (i + 1)));
                    Destroy(GameObject.Find("Talk_J_OnuleText" + (i + 1)));
                    
                }

                for(int i=0;i<4;i++){
                    _lotusText[i] = GameObject.Find("Talk_E_LotusText" + (i + 1));
                     Destroy(GameObject.Find("Talk_LotusText"+ (i + 1)));
                     Destroy(GameObject.Find("Talk_C_LotusText" + (i + 1)));
                     Destroy(GameObject.Find("Talk_J_LotusText" + (i + 1)));
                    
                }

             break;

            // Here only the Talk_E objects are destroyed, so the Talk_C and Talk_J objects stay in
            // the scene.
            case 1:

                for (int i = 0; i < 4; i++)
                {
                    _onuleText[i] = GameObject.Find("Talk_OnuleText" + (i + 1));
                    Destroy(GameObject.Find("Talk_E_OnuleText" + (i + 1)));
                    
                }

                for (int i = 0; i < 4; i++)
                {
                    _lotusText[i] = GameObject.Find("Talk_LotusText" + (i + 1));
                    Destroy(GameObject.Find("Talk_E_LotusText" + (i + 1)));
                  

                }

                break;

            case 2:
                for (int i = 0; i < 4; i++)
                {
                    _onuleText[i] = GameObject.Find("Talk_J_OnuleText" + (i + 1));
                    Destroy(GameObject.Find("Talk_E_OnuleText" + (i + 1)));
                    Destroy(GameObject.Find("Talk_OnuleText" + (i + 1)));
                    Destroy(GameObject.Find("Talk_C_OnuleText" + (i + 1)));
                    
                }

                for (int i = 0; i < 4; i++)
                {
                    _lotusText[i] = GameObject.Find("Talk_J_LotusText" + (i + 1));
                    Destroy(GameObject.Find("Talk_E_LotusText" + (i + 1)));
                    Destroy(GameObject.Find("Talk_LotusText" + (i + 1)));
                    Destroy(GameObject.Find("Talk_C_LotusText" + (i + 1)));
                   

                }

                break;

            case 3:

                for(int i=0;i<4;i++){
                    _onuleText[i] = GameObject.Find("Talk_C_OnuleText" + (i + 1));
                     Destroy(GameObject.Find("Talk_E_OnuleText" + (i + 1)));
                    Destroy(GameObject.Find("Talk_OnuleText"+(i+1)));
                    Destroy(GameObject.Find("Talk_J_OnuleText" + (i + 1)));
                    
                }

                for(int i=0;i<4;i++){
                    _lotusText[i] = GameObject.Find("Talk_C_LotusText" + (i + 1));
                    Destroy(GameObject.Find("Talk_E_LotusText" + (i + 1)));
                     Destroy(GameObject.Find("Talk_LotusText"+ (i + 1)));
                     Destroy(GameObject.Find("Talk_J_LotusText" + (i + 1)));
                    
                }
                
             break;    
        }

       
       


        // The counters start at 0, which is the first talk's opening state.
        OnuletalkState = 0;
        LotusTalkState = 0;
    }

    void TalkStart1()
    {
        _talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_02") as Texture2D;
        _onuleText[0].renderer.enabled = true;
        _talkOnule.renderer.enabled = true;
        _talkOnuleTouch.collider.enabled = true;
    }

    void TalkStart2()
    {
        _lotusText[1].renderer.enabled = true;
        _talkLotus.renderer.enabled = true;
        _talkLotusTouch.collider.enabled = true;
    }

    void Update()
    {
        // Taps do nothing here unless a talk is open.
        if (_talking)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The hit is whatever StageManager last recorded; its name picks the speaker, and
                // any other name does nothing.
                switch (StageManager.hit.transform.name)
                {
                    case "Talk_OnuleTouch":
                        switch (OnuletalkState)
                        {
                            case 0:
                                _onuleText[0].renderer.enabled = false;
                                _talkOnule.renderer.enabled = false;
                                _talkOnuleTouch.collider.enabled = false;
                                _lotusText[0].renderer.enabled = true;
                                _talkLotus.renderer.enabled = true;
                                _talkLotusTouch.collider.enabled = true;
                                OnuletalkState = 1;
                                break;
                            case 1:
                                _onuleText[1].renderer.enabled = false;
                                _talkOnule.renderer.enabled = false;
                                _talkOnuleTouch.collider.enabled = false;
                                _lotusText[2].renderer.enabled = true;
                                _talkLotus.renderer.enabled = true;
                                _talkLotusTouch.collider.enabled = true;
                                OnuletalkState = 2;
                                break;
                            case 2:
                                _onuleText[2].renderer.enabled = false;
                                _talkOnule.renderer.enabled = false;
                                _talkOnuleTouch.collider.enabled = false;
                                _onuleText[3].renderer.enabled = true;
                                _talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_03") as Texture2D;
                                _talkOnule.renderer.enabled = true;
                                _talkOnuleTouch.collider.enabled = true;
                                OnuletalkState = 3;
                                break;
                            case 3:
                                _onuleText[3].renderer.enabled = false;
                                _talkOnule.renderer.enabled = false;
                                _talkOnuleTouch.collider.enabled = false;
                                _lotusText[3].renderer.enabled = true;
                                _talkLotus.renderer.enabled = true;
                                _talkLotusTouch.collider.enabled = true;
                                // The counter stays at 3; the lotus plate opened here is what ends
                                // the talk.
                                break;
                        }
                        break;
                   
                    case "Talk_LotusTouch":
                        switch (LotusTalkState)
                        {
                            case 0:
                                // _talking is cleared first so that further taps stop advancing
                                // the dialogue once CallTextOff runs.
                                _talking = false;
                                _lotusText[0].renderer.enabled = false;
                                _talkLotus.renderer.enabled = false;
                                _talkLotusTouch.collider.enabled = false;
                                Onule.SendMessage("CallTextOff", SendMessageOptions.DontRequireReceiver);
                                LotusTalkState = 1;
                                Destroy(_onuleText[0]);
                                Destroy(_lotusText[0]);
                                System.GC.Collect();
                                Resources.UnloadUnusedAssets();
                              
                                break;
                            case 1:
                                _lotusText[1].renderer.enabled = false;
                                _talkLotus.renderer.enabled = false;
                                _talkLotusTouch.collider.enabled = false;
                                _onuleText[1].renderer.enabled = true;
                                _talkOnule.renderer.enabled = true;
                                _talkOnuleTouch.collider.enabled = true;
                                LotusTalkState = 2;
                                break;
                            case 2:
                                _lotusText[2].renderer.enabled = false;
                                _talkLotus.renderer.enabled = false;
                                _talkLotusTouch.collider.enabled = false;
                                _onuleText[2].renderer.enabled = true;
                                _talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_04") as Texture2D;
                                _talkOnule.renderer.enabled = true;
                                _talkOnuleTouch.collider.enabled = true;
                                LotusTalkState = 3;
                                break;
                            // Ends the second talk and frees the remaining lines.
                            case 3:
                                _talking = false;
                                _lotusText[3].renderer.enabled = false;
                                _talkLotus.renderer.enabled = false;
                                _talkLotusTouch.collider.enabled = false;
                                Onule.SendMessage("CallTextOff", SendMessageOptions.DontRequireReceiver);
                                // Indices 1 to 3 are what is left, since index 0 went after the
                                // first talk.
                                for (int i = 1; i < 4; i++)
                                {
                                    Destroy(_onuleText[i]);
                                    Destroy(_lotusText[i]);
                                }
                                System.GC.Collect();
                                Resources.UnloadUnusedAssets();
                                break;
                        }
                        break;
                }
            }
        }
    }
}
