/*
 * Plays the reactions of the three OnuleController models on this stage: the cactus touch, the
 * needle pickup, the outfit swaps and the walk-out that loads Stage5. Each coroutine cross-fades
 * the same clip on all three models, waits, and returns them to idle_001. Apart from the branch
 * that loads Stage5, each coroutine ends by setting OnuleController.playerControl and
 * StageManager.control back to 0. Which branch runs depends on the public static flags _gloveEquip
 * and _hatEquip and on _stage4CactusCnt. Start resets these values, and CallHat, CallGlove and
 * CallTired switch the two flags.
 */
using UnityEngine;
using System.Collections;

public class Stage4OnuleController : MonoBehaviour {
    
    private GameObject _onuleHat;                             //오눌 장신구
    private GameObject _onuleGlove;
    private GameObject _onuleTired;
    private GameObject _uiNiddle;                             // 바늘 인벤토리 
    private GameObject _stage4Cactus;                         // 선인장
    private GameObject arrowDown;
    private GameObject _loading;
    private GameObject _uiNiddleDrop;
    private GameObject _nextScene;

    /// <summary>
    /// Start takes these parts by child index, so reordering the outfit objects' children changes
    /// which parts get toggled.
    /// </summary>
    private Transform _gloveGlove;
    private Transform _gloveHair;
    private Transform _gloveBody;

    private Transform _hatHair;
    private Transform _hatBody;

    private Transform _tiredHair;
    private Transform _tiredBody;

    /// <summary>
    /// Statics outlive scene loads, so Start resets them. In the shown code, _stage4CactusCnt is
    /// only reset here and read in OnuleStage4CactusTouch.
    /// </summary>
    public static int _stage4CactusCnt;
    public static bool _gloveEquip;
    public static bool _hatEquip;

    private Material _talkMaterial;
    private Material _talkMaterial2;
    
    // Use this for initialization
    void Start () {
        _onuleHat = GameObject.Find( "Onule@hat" );
        _onuleGlove = GameObject.Find( "Onule@Glove" );
        _onuleTired = GameObject.Find( "Onule@tired" );
        _uiNiddle = GameObject.Find( "UI_Niddle" );
        _uiNiddleDrop = GameObject.Find( "UI_NiddleDrop" );
        _stage4Cactus = GameObject.FindWithTag( "Stage4_Cactus" );
        arrowDown = GameObject.Find( "ArrowDown" );
        _loading = GameObject.Find( "Loading" );
        _nextScene = GameObject.Find( "MoveAreaEvent" );

        _gloveGlove = _onuleGlove.transform.GetChild( 1 );
        _gloveHair = _onuleGlove.transform.GetChild( 2 );
        _gloveBody = _onuleGlove.transform.GetChild( 3 );

        _hatHair = _onuleHat.transform.GetChild( 2 );
        _hatBody = _onuleHat.transform.GetChild( 3 );

        _tiredHair = _onuleTired.transform.GetChild( 2 );
        _tiredBody = _onuleTired.transform.GetChild( 3 );

        _stage4CactusCnt = 0;
        _gloveEquip = false;
        _hatEquip = false;

        // LoadStage runs first so getStage is current. A saved stage below 5 is written as 4,
        // while a saved 6 stays 6.
        SaveAndLoad.Instance.LoadStage();
        
        if (SaveAndLoad.Instance.getStage < 5) {
            SaveAndLoad.Instance.SaveStage( 4 );
        }

        // Kept so OnuleStage4MoveEvent can point these shared materials at the Stage5 images
        // before loading that scene.
        _talkMaterial = Resources.Load( "Texture/Talkimg/Japan/Talk_Japan" ) as Material;
        _talkMaterial2 = Resources.Load( "Texture/Talkimg/China/Talk_China" ) as Material;
    }
    
    
    // 선인장 개수에 따른 오눌 이동  
    void CallCactusTouch() { StartCoroutine( OnuleStage4CactusTouch() ); }
    IEnumerator OnuleStage4CactusTouch () {
        // Stays 1 through every branch and is cleared only after the chosen branch finishes.
        StageManager.control2 = 1;
        
        // 바늘 들고 있을때
        if (_gloveEquip) {
            // With the glove on, the cactus count is ignored. Otherwise the three count tests
            // cover every int, so one branch always runs.
            OnuleController._onule.animation.CrossFade( "touch" );
            OnuleController._onule2.animation.CrossFade( "touch" );
            OnuleController._onule3.animation.CrossFade( "touch" );
            yield return new WaitForSeconds(1.5f);
            // The message name matches Cactus_Touch.CallAniamtion; DontRequireReceiver means no
            // error occurs if the tagged object lacks that method.
            _stage4Cactus.SendMessage( "CallAniamtion", SendMessageOptions.DontRequireReceiver );
            _uiNiddleDrop.renderer.enabled = true;
            _uiNiddleDrop.collider.enabled = true;
            _uiNiddleDrop.animation.Play( "DropAni" );
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            // CallTired clears _gloveEquip, so the next cactus touch falls through to the count
            // branches.
            CallTired();
            OnuleController.playerControl = 0;
            StageManager.control = 0;
        }

        // 선인장 5개 미만 까시만큼 까시에 찔림
        else if (_stage4CactusCnt < 5) {
            // For example, with a count of 3 this takes 0.7 s of touch plus 2.7 s of ache, 3.4 s
            // before control is handed back.
            OnuleController._onule.animation.CrossFade( "touch" );
            OnuleController._onule2.animation.CrossFade( "touch" );
            OnuleController._onule3.animation.CrossFade( "touch" );
            yield return new WaitForSeconds(0.7f);
            OnuleController._onule.animation.CrossFade( "ache" );
            OnuleController._onule2.animation.CrossFade( "ache" );
            OnuleController._onule3.animation.CrossFade( "ache" );
            yield return new WaitForSeconds(2.7f);
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            OnuleController.playerControl = 0;
            StageManager.control = 0;
        }

        // 선인장 5개일때 처음 찔림.
        else if (_stage4CactusCnt == 5) {
            // Same as the branch above plus 5.5 s of idle_002, so a count of exactly 5 holds
            // control for 8.9 s.
            OnuleController._onule.animation.CrossFade( "touch" );
            OnuleController._onule2.animation.CrossFade( "touch" );
            OnuleController._onule3.animation.CrossFade( "touch" );
            yield return new WaitForSeconds(0.7f);
            OnuleController._onule.animation.CrossFade( "ache" );
            OnuleController._onule2.animation.CrossFade( "ache" );
            OnuleController._onule3.animation.CrossFade( "ache" );
            yield return new WaitForSeconds(2.7f);
            OnuleController._onule.animation.CrossFade( "idle_002" );
            OnuleController._onule2.animation.CrossFade( "idle_002" );
            OnuleController._onule3.animation.CrossFade( "idle_002" );
            yield return new WaitForSeconds(5.5f);
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            OnuleController.playerControl = 0;
            StageManager.control = 0;
        }
        
        // 선인장 5개 초과일때
        else if (_stage4CactusCnt > 5) {
            // Above 5 the touch and ache are skipped, and only disagree plays for 1.5 s.
            OnuleController._onule.animation.CrossFade( "disagree" );
            OnuleController._onule2.animation.CrossFade( "disagree" );
            OnuleController._onule3.animation.CrossFade( "disagree" );
            yield return new WaitForSeconds(1.5f);
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            OnuleController.playerControl = 0;
            StageManager.control = 0;
        }
        StageManager.control2 = 0;
    }
    
    
    
    // 오눌 바늘 받기
    void CallGetAnim() { StartCoroutine( GetAnim() ); }
    IEnumerator GetAnim () {
        StageManager.control2 = 1;
        SoundController.PlaySound( SoundController.ItemGet );
        OnuleController._onule.animation.CrossFade( "gather" );
        OnuleController._onule2.animation.CrossFade( "gather" );
        OnuleController._onule3.animation.CrossFade( "gather" );
        yield return new WaitForSeconds(0.7f);
        OnuleController._onule.animation.CrossFade( "idle_001" );
        OnuleController._onule2.animation.CrossFade( "idle_001" );
        OnuleController._onule3.animation.CrossFade( "idle_001" );
        // The hit is read after the 0.7 s wait, so the needle is granted only if StageManager.hit
        // still names UI_NiddleDrop at that point.
        if ( StageManager.hit.transform.name == "UI_NiddleDrop" ) {
            GetNiddle();
            // Hiding the drop and disabling its collider stops it from being picked up a second
            // time.
            _uiNiddleDrop.renderer.enabled = false;
            _uiNiddleDrop.collider.enabled = false;
        }
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }
    
    
    // Stage 4 -> Stage 5 이동
    void CallStage4MoveEvent(){ StartCoroutine( OnuleStage4MoveEvent() ); }
    IEnumerator OnuleStage4MoveEvent() {
        // The hat takes priority over the glove. Only this branch leaves the stage, and it leaves
        // the control values unchanged since Stage5 loads at its end.
        if (_hatEquip) { 
            arrowDown.renderer.enabled = false;
            // Stage4_NextScene plays on this object's own Animation component, with its
            // AudioSource running for the 7 s walk.
            animation.Play("Stage4_NextScene");
            OnuleController._onule.animation.CrossFade( "walk" );
            OnuleController._onule2.animation.CrossFade( "walk" );
            OnuleController._onule3.animation.CrossFade( "walk" );
            transform.audio.Play();
            yield return new WaitForSeconds(7.0f);
            transform.audio.Stop();
            animation.Stop();
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            SoundController.PlaySound( SoundController.StageLoad );
            _loading.renderer.enabled = true;
            _loading.collider.enabled = true;
            // Swapped while the loading screen is up, so the shared talk materials already hold
            // the Stage5 images when that scene starts.
            _talkMaterial.mainTexture = Resources.Load( "Texture/Talkimg/Japan/J18J25_Stage5" ) as Texture2D;
            _talkMaterial2.mainTexture = Resources.Load( "Texture/Talkimg/China/C18C25_Stage5" ) as Texture2D;
            // The branch spends 7.0 s walking plus 1.4 s on the loading screen before
            // Application.LoadLevel.
            yield return new WaitForSeconds(1.4f);
            Application.LoadLevel( "Stage5" );
        }
    
        
        // 바늘 들고있을때
        else if (_gloveEquip) {
            yield return new WaitForSeconds(0.1f);
            OnuleController._onule.animation.CrossFade( "disagree" );        
            OnuleController._onule2.animation.CrossFade( "disagree" );        
            OnuleController._onule3.animation.CrossFade( "disagree" );        
            yield return new WaitForSeconds(1.5f);
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            OnuleController.playerControl = 0;
            StageManager.control = 0;
        }
        // 선인장에 찔렸을때
        else {
            // Reached with neither hat nor glove on: 3.8 s of tired, then 1.5 s of disagree, 5.3 s
            // in all.
            OnuleController._onule.animation.CrossFade( "tired" );
            OnuleController._onule2.animation.CrossFade( "tired" );
            OnuleController._onule3.animation.CrossFade( "tired" );
            yield return new WaitForSeconds(3.8f);
            OnuleController._onule.animation.CrossFade( "disagree" );
            OnuleController._onule2.animation.CrossFade( "disagree" );
            OnuleController._onule3.animation.CrossFade( "disagree" );
            yield return new WaitForSeconds(1.5f);
            OnuleController._onule.animation.CrossFade( "idle_001" );
            OnuleController._onule2.animation.CrossFade( "idle_001" );
            OnuleController._onule3.animation.CrossFade( "idle_001" );
            OnuleController.playerControl = 0;
            StageManager.control = 0;
        }
    }
    
    // 바늘 받았을때
    void GetNiddle() {
        // Shows the needle inventory item and enables its collider so it can be tapped.
        _uiNiddle.renderer.enabled = true;
        _uiNiddle.collider.enabled = true;
    }

    // 모자 끼기
    void CallHat() {
        // Clearing the glove flag here and setting the hat flag sends OnuleStage4MoveEvent into
        // its hat branch.
        _hatEquip = true;
        _gloveEquip = false;
        // Only z changes, to -20; x and y are kept.
        _nextScene.transform.position = new Vector3( _nextScene.transform.position.x, _nextScene.transform.position.y, -20.0f );
        _hatBody.renderer.enabled = true;
        _hatHair.renderer.enabled = true;
        _tiredBody.renderer.enabled = false;
        _tiredHair.renderer.enabled = false;
        _gloveBody.renderer.enabled = false;
        _gloveGlove.renderer.enabled = false;
        _gloveHair.renderer.enabled = false;
    }

    void CallGlove() {
        // Leaves _hatEquip as it was while showing the glove parts and hiding the hat and tired
        // parts.
        _gloveEquip = true;
        _hatBody.renderer.enabled = false;
        _hatHair.renderer.enabled = false;
        _tiredBody.renderer.enabled = false;
        _tiredHair.renderer.enabled = false;
        _gloveBody.renderer.enabled = true;
        _gloveGlove.renderer.enabled = true;
        _gloveHair.renderer.enabled = true;
    }
    
    void CallTired() {
        // Clears only the glove flag; _hatEquip is left as it was.
        _gloveEquip = false;
        _hatBody.renderer.enabled = false;
        _hatHair.renderer.enabled = false;
        _tiredBody.renderer.enabled = true;
        _tiredHair.renderer.enabled = true;
        _gloveBody.renderer.enabled = false;
        _gloveGlove.renderer.enabled = false;
        _gloveHair.renderer.enabled = false;

    }

}
