/*
 * Runs a tap-driven dialogue between two talk boxes, showing one text object at a time and
 * swapping box textures as the exchange moves on. Awake points two shared talk materials loaded
 * from Resources at this stage's images. Start finds the boxes, their touch colliders and the
 * language-specific text objects, then resets both step counters. While the public static _talking
 * is true, Update reads the name in StageManager.hit on each mouse press and advances the Onule or
 * JangSang counter. When a conversation ends, Update clears _talking and sends CallTextOff to the
 * object tagged OnuleBox.
 */
using UnityEngine;

public class Stage3Talk : MonoBehaviour {
    private GameObject _talkOnule;                     // 주인공 대화창
    private GameObject _talkJangSang;                  // 장수상 대화창
    private GameObject _talkOnuleTouch;                // 주인공 대화창 터치
    private GameObject _talkJangSangTouch;             // 장수상 대화창 터치
    private GameObject Onule;                          // 오눌
    /// <summary>
    /// Filled in Start for the chosen language with four Onule lines and eight JangSang lines.
    /// Slots are indexed from 0 while the object names count from 1.
    /// </summary>
    private GameObject[] _onuleText;
    private GameObject[] _jangsangText;
    
    /// <summary>
    /// Gates all input in Update; this class sets it false in Start and at each conversation end,
    /// and never sets it true.
    /// </summary>
    public static bool _talking;
    /// <summary>
    /// The two counters advance independently, each only on taps on its own box, and between them
    /// they thread three conversations.
    /// </summary>
    private int OnuletalkState;
    private int JangSangTalkState;

    private Material _talkMaterial;
    private Material tempMaterial2;


    ////////////////////////
    /// Awake & Start
    ////////////////////////


    void Awake() {
        // Resources.Load returns the shared material asset, so setting mainTexture changes what
        // every renderer using that material shows.
        _talkMaterial = Resources.Load( "Texture/Talkimg/Japan/Talk_Japan" ) as Material;
        _talkMaterial.mainTexture = Resources.Load( "Texture/Talkimg/Japan/J6J17_Stage3" ) as Texture2D;
        tempMaterial2 = Resources.Load( "Texture/Talkimg/China/Talk_China" ) as Material;
        tempMaterial2.mainTexture = Resources.Load( "Texture/Talkimg/China/C6C17_Stage3" ) as Texture2D;
    }
    
    void Start () {
        _talkOnule = GameObject.Find( "Talk_Onule" );
        _talkOnuleTouch = GameObject.Find( "Talk_OnuleTouch" );
        _talkJangSang = GameObject.Find( "Talk_JangSang" );
        _talkJangSangTouch = GameObject.Find( "Talk_JangSangTouch" );
        Onule = GameObject.FindWithTag("OnuleBox");

        // Statics keep their value across scene loads, so this reset stops a leftover true from
        // letting taps act before a conversation opens.
        _talking = false;
        _onuleText = new GameObject[4];
        _jangsangText = new GameObject[8];
        // The saved language picks the name prefix: 0 is Talk_E_, 1 is Talk_, 2 is Talk_J_ and 3
        // is Talk_C_. A missing key reads as 0, and any other value leaves both arrays full of
        // null.
        switch( PlayerPrefs.GetInt("Language") ) {
            case 0 :
                for (int i = 0; i < 4; i++) {
                    // The i + 1 maps slot 0 to the object whose name ends in 1, for example
                    // Talk_E_OnuleText1.
                    _onuleText[i] = GameObject.Find( "Talk_E_OnuleText" + (i + 1) );       
                }
                for (int i = 0; i < 8; i++) {
                    _jangsangText[i] = GameObject.Find( "Talk_E_JangSangText" + (i + 1) );
                }
                break;
            case 1 :
                for (int i = 0; i < 4; i++) {
                    _onuleText[i] = GameObject.Find( "Talk_OnuleText" + (i + 1) );       
                }
                for (int i = 0; i < 8; i++) {
                    _jangsangText[i] = GameObject.Find( "Talk_JangSangText" + (i + 1) );
                }
                break;
            case 2 :
                for (int i = 0; i < 4; i++) {
                    _onuleText[i] = GameObject.Find( "Talk_J_OnuleText" + (i + 1) );       
                }
                for (int i = 0; i < 8; i++) {
                    _jangsangText[i] = GameObject.Find( "Talk_J_JangSangText" + (i + 1) );
                }
                break;
            case 3 :
                for (int i = 0; i < 4; i++) {
                    _onuleText[i] = GameObject.Find("Talk_C_OnuleText" + (i + 1));       
                }
                for (int i = 0; i < 8; i++) {
                    _jangsangText[i] = GameObject.Find("Talk_C_JangSangText" + (i + 1));
                }
                break;
        }

        OnuletalkState = 0;
        JangSangTalkState = 0;
    }


    ////////////////////////
    /// 대화
    ////////////////////////
    
    // 오눌 대화창
    private void TalkStart1() {
        _talkOnule.renderer.material.mainTexture = Resources.Load( "Texture/UI/Talk/onuri_02" ) as Texture2D;
        _onuleText[0].renderer.enabled = true;
        _talkOnule.renderer.enabled = true;
        _talkOnuleTouch.collider.enabled = true;
    }

    // 장수상 대화창
    private void TalkStart2() {
        _jangsangText[3].renderer.enabled = true;
        _talkJangSang.renderer.enabled = true;
        _talkJangSangTouch.collider.enabled = true;
    }
    

    // 장수상 대화
    private void TalkStart3() { 
        _talkJangSang.renderer.material.mainTexture = Resources.Load( "Texture/UI/Talk/jangsang_03" ) as Texture2D;
        _jangsangText[4].renderer.enabled = true;
        _talkJangSang.renderer.enabled = true;
        _talkJangSangTouch.collider.enabled = true;
    }

    /// <summary>
    /// GetMouseButtonDown is true only on the frame the button goes down, so each tap advances at
    /// most one step. Taps on objects other than the two touch boxes do nothing.
    /// </summary>
    void Update() {
        if (_talking && Input.GetMouseButtonDown(0)) {
            switch (StageManager.hit.transform.name) {
                // 오눌 눌렀을때
                case "Talk_OnuleTouch" :
                    switch (OnuletalkState) {
                        case 0 :
                            _onuleText[0].renderer.enabled = false;
                            _talkOnule.renderer.enabled = false;
                            _talkOnuleTouch.collider.enabled = false;
                            _talkJangSang.renderer.material.mainTexture = Resources.Load( "Texture/UI/Talk/jangsang_03" ) as Texture2D;
                            _jangsangText[0].renderer.enabled = true;
                            _talkJangSang.renderer.enabled = true;
                            _talkJangSangTouch.collider.enabled = true;
                            OnuletalkState = 1;
                            break;
                        case 1 :
                            _onuleText[1].renderer.enabled = false;
                            _talkOnule.renderer.enabled = false;
                            _talkOnuleTouch.collider.enabled = false;
                            _jangsangText[1].renderer.enabled = true;
                            _talkJangSang.renderer.enabled = true;
                            _talkJangSangTouch.collider.enabled = true;
                            OnuletalkState = 2;
                            break;
                        case 2 :
                            _talking = false;
                            _onuleText[2].renderer.enabled = false;
                            _talkOnule.renderer.enabled = false;
                            _talkOnuleTouch.collider.enabled = false;
                            Onule.SendMessage( "CallTextOff", SendMessageOptions.DontRequireReceiver );
                            OnuletalkState = 3;
                            break;
                        case 3 :
                            // No assignment follows, so the counter stays at 3.
                            _onuleText[3].renderer.enabled = false;
                            _talkOnule.renderer.enabled = false;
                            _talkOnuleTouch.collider.enabled = false;
                            _jangsangText[5].renderer.enabled = true;
                            _talkJangSang.renderer.enabled = true;
                            _talkJangSangTouch.collider.enabled = true;
                            break;
                    }
                    break;
                    
                // 장수상 눌렀을때 
                case "Talk_JangSangTouch" :
                    // Steps 0 to 2 belong to the first conversation, step 3 to the second, and
                    // steps 4 to 7 to the third.
                    switch (JangSangTalkState) {
                        // The first conversation runs in this order: TalkStart1 shows Onule 0, an
                        // Onule tap (step 0) shows JangSang 0, a JangSang tap (step 0) shows Onule
                        // 1, Onule step 1 shows JangSang 1, JangSang step 1 shows JangSang 2, and
                        // JangSang step 2 ends it.
                        case 0 :
                            _onuleText[1].renderer.enabled = true;
                            _talkOnule.renderer.enabled = true;
                            _talkOnuleTouch.collider.enabled = true;
                            _jangsangText[0].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            JangSangTalkState = 1;
                            break;
                        case 1 :
                            _jangsangText[1].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            _jangsangText[2].renderer.enabled = true;
                            _talkJangSang.renderer.material.mainTexture = Resources.Load( "Texture/UI/Talk/jangsang_02" ) as Texture2D;
                            _talkJangSang.renderer.enabled = true;
                            _talkJangSangTouch.collider.enabled = true;
                            JangSangTalkState = 2;
                            break;
                        case 2 :
                            _talking = false;
                            _jangsangText[2].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            Onule.SendMessage( "CallTextOff", SendMessageOptions.DontRequireReceiver );
                            JangSangTalkState = 3;
                            break;
                        case 3 :
                            _jangsangText[3].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            _onuleText[2].renderer.enabled = true;
                            // The Onule box gets onuri_03 here in place of the onuri_02 set by
                            // TalkStart1.
                            _talkOnule.renderer.material.mainTexture = Resources.Load( "Texture/UI/Talk/onuri_03" ) as Texture2D;
                            _talkOnule.renderer.enabled = true;
                            _talkOnuleTouch.collider.enabled = true;
                            JangSangTalkState = 4;
                            break;
                        case 4 :
                            _jangsangText[4].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            _onuleText[3].renderer.enabled = true;
                            _talkOnule.renderer.enabled = true;
                            _talkOnuleTouch.collider.enabled = true;
                            JangSangTalkState = 5;
                            break;
                        case 5 :
                            _jangsangText[5].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            _jangsangText[6].renderer.enabled = true;
                            _talkJangSang.renderer.enabled = true;
                            _talkJangSangTouch.collider.enabled = true;
                            JangSangTalkState = 6;
                            break;
                        case 6 :
                            _jangsangText[6].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            _jangsangText[7].renderer.enabled = true;
                            _talkJangSang.renderer.enabled = true;
                            _talkJangSangTouch.collider.enabled = true;
                            JangSangTalkState = 7;
                            break;
                        case 7 :
                            // Ends the third conversation; there is no step after 7.
                            _talking = false;
                            _jangsangText[7].renderer.enabled = false;
                            _talkJangSang.renderer.enabled = false;
                            _talkJangSangTouch.collider.enabled = false;
                            Onule.SendMessage( "CallTextOff", SendMessageOptions.DontRequireReceiver );
                            break;
                    }
                    break;
            }
        }
    }
    
}
