/*
 * Scripts Onule's moves through stage 2: walking between layers, pointing at clouds, looking at
 * the mountain, collecting three flower items and finally loading Stage3. Most Call* entries lock
 * input by setting OnuleController.playerControl to 1 and StageManager.control to 2, and their
 * coroutines set StageManager.control2 to 1. The lock is lifted where the chain ends: either in
 * the coroutine itself or in ContactFlower, which the forward layer moves start once Onule
 * arrives. ContactFlower picks its action from the name of StageManager.hit. The collection flags
 * and _flowerGetState are static, are reset in Start, and open the next area once all three items
 * are taken.
 */
using UnityEngine;
using System.Collections;

public class Stage2Interaction : MonoBehaviour {

    private GameObject _onule;
    private GameObject _onuleBox;

    private GameObject _moveEventArea;
    private GameObject _arrow;
    private GameObject _loading;
    private GameObject _manual;

    private GameObject _bellFlowerItem;
    private GameObject _daisyItem;
    private GameObject _roseItem;

    /// <summary>
    /// Layer Onule stands on: 0 after Start and after the two returns to layer 0, 1 after Layer1 or
    /// Layer2_1RE, and 2 after Layer1_2 or Layer2.
    /// </summary>
    public static int _LayerMoveStage;

    /// <summary>
    /// Talk materials loaded once in Start; their main textures are replaced just before Stage3
    /// loads.
    /// </summary>
    private Material tempMaterial;
    private Material tempMaterial2;

    /// <summary>
    /// Count of items collected in this scene. Each item's flag guards its own increment, so the
    /// count reaches 3 only when the daisy, bell flower and rose have all been taken.
    /// </summary>
    public static int _flowerGetState;

    private GameObject _hand;
    private GameObject _manager;

    private GameObject _uiRose;
    private GameObject _uiRoseBox;
    private GameObject _uiDaisy;
    private GameObject _uiDaisyBox;
    private GameObject _uiBellFlower;
    private GameObject _uiBellFlowerBox;

    /// <summary>
    /// Set to 1 once the matching item is collected; _bubbleGet guards the bell flower item.
    /// </summary>
    public static int _daisyGet;
    public static int _roseGet;
    public static int _bubbleGet;

    /// <summary>
    /// While true, Update sends Locations to this object on every frame.
    /// </summary>
    public static bool _location;

    void Start () {
        _onule = GameObject.FindWithTag("Onule");
        _onuleBox = GameObject.FindWithTag("OnuleBox");

        _arrow = GameObject.Find("ArrowDown");
        _moveEventArea = GameObject.Find("MoveArea2");
        _loading = GameObject.Find("Loading");
        _manual = GameObject.Find("UI_Manual");

        _bellFlowerItem = GameObject.Find("BG_BellFlowerItem");
        _daisyItem = GameObject.Find("BG_DaisyItem");
        _roseItem = GameObject.Find("BG_RoseItem");

        // Resets every static counter and flag so that a reloaded scene starts with nothing
        // collected, because C# statics keep their values across scene loads.
        _LayerMoveStage = 0;
        _flowerGetState = 0;

        _roseGet = 0;
        _bubbleGet = 0;
        _daisyGet = 0;

        _location = false;

        _uiRose = GameObject.Find("UI_Rose");
        _uiRoseBox = GameObject.Find("UI_RoseBox");
        _uiDaisy = GameObject.Find("UI_Daisy");
        _uiDaisyBox = GameObject.Find("UI_DaisyBox");
        _uiBellFlower = GameObject.Find("UI_BellFlower");
        _uiBellFlowerBox = GameObject.Find("UI_BellFlowerBox");

        _hand = GameObject.Find("Bip01 R Hand");
        _manager = GameObject.Find("GameManager");

        // Loads the save first so that getStage is current before the comparison.
        SaveAndLoad.Instance.LoadStage();
        // Records stage 2 only when the saved stage is below 3, so entering this scene never
        // lowers progress: a save of 1 becomes 2, and a save of 3 or more is left as it is.
        if(SaveAndLoad.Instance.getStage < 3){
            SaveAndLoad.Instance.SaveStage(2);
        }

        // The as cast yields null if the loaded asset is not a Material.
        tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
    }

    /// <summary>
    /// Polls _location once per frame; DontRequireReceiver stops the send from raising an error
    /// when no component handles Locations.
    /// </summary>
    void Update () {
        if(_location){
            transform.SendMessage("Locations", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Hides the manual and disables its collider so it no longer receives raycast hits.
    /// </summary>
    void ManualExit(){
        _manual.renderer.enabled = false;
        _manual.collider.enabled = false;
    }

    #region OnulePoint
    /// <summary>
    /// Locks input before the animation starts; OnulePointAni lifts the lock after 2.4 s.
    /// </summary>
    void OnulePoint() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(OnulePointAni());
    }

    IEnumerator OnulePointAni() {
        StageManager.control2 = 1;
        // Turns Onule toward the clicked cloud: yaw 135 for the right cloud and 90 for the left.
        // Any other hit keeps the current facing.
        if(StageManager.hit.transform.name == "BG_CloudRight"){
            transform.eulerAngles = new Vector3(0,135,0);
        }
        else if(StageManager.hit.transform.name == "BG_CloudLeft"){
            transform.eulerAngles = new Vector3(0,90,0);
        }
        _onule.animation.CrossFade("point");
        yield return new WaitForSeconds(2.4f);
        _onule.animation.CrossFade("idle_001");
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }
    #endregion

    /// <summary>
    /// Opens the way onward by enabling the MoveArea2 collider and the down arrow; ContactFlower
    /// calls this once _flowerGetState reaches 3.
    /// </summary>
    void CallNextArrow() {
        _moveEventArea.collider.enabled = true;
        _arrow.renderer.enabled = true;
    }

    /// <summary>
    /// Forward move to layer 1. The lock set here is lifted at the end of ContactFlower, not in
    /// Layer1Ani.
    /// </summary>
    void CallLayer1() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer1Ani());
    }

    IEnumerator Layer1Ani() {
        StageManager.control2 = 1;
        // Set at the start of the walk, so the layer already reads 1 during the 3 s move.
        _LayerMoveStage = 1;
        animation.Play("Stage2_Layer1");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(3);
        transform.eulerAngles = new Vector3(0,180,0);
        transform.audio.Stop();
        _onule.animation.CrossFade("idle_001");

        // Goes straight into the flower check, using the same StageManager.hit that started the
        // move.
        StartCoroutine(ContactFlower());
    }

    void CallLayer1_2() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer1_2Ani());
    }

    /// <summary>
    /// Same as Layer1Ani but ends on layer 2, where the second shadow replaces the first and Onule
    /// faces yaw 270.
    /// </summary>
    IEnumerator Layer1_2Ani() {
        StageManager.control2 = 1;
        _LayerMoveStage = 2;
        animation.Play("Stage2_Layer1-2");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(3);
        transform.audio.Stop();
        // Swaps which shadow is shown after arriving; the return moves and ContactFlower switch it
        // back.
        OnuleController._onuleShadow.renderer.enabled = false;
        OnuleController._onuleShadow2.renderer.enabled = true;
        transform.eulerAngles = new Vector3(0,270,0);
        _onule.animation.CrossFade("idle_001");

        StartCoroutine(ContactFlower());
    }

    void CallLayer1_3() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer1_3Ani());
    }

    /// <summary>
    /// Leaves layer 1 for Stage3: a 7 s walk, a 2.4 s wave, a 5 s second walk, then the loading
    /// screen and 1.4 s more. That is about 15.8 s in all before LoadLevel.
    /// </summary>
    IEnumerator Layer1_3Ani() {
        StageManager.control2 = 1;
        animation.Play("Stage2_Layer1-3");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(7f);
        // Rotates the OnuleBox object, not this transform, so Onule faces yaw 180 for the wave.
        _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
        _onule.animation.CrossFade("wave");
        transform.audio.Stop ();
        yield return new WaitForSeconds(2.4f);
        animation.Play("Stage2_OnuleMoveEvent2");
        _onule.animation.CrossFade("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(5);
        transform.audio.Stop();

        // Shows the loading overlay and enables its collider before the level change.
        SoundController.PlaySound(SoundController.StageLoad);
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        // Writes the Stage3 textures into the material assets loaded in Start. The change is made
        // on the shared asset, so anything that uses those materials afterwards shows the new
        // images.
        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J6J17_Stage3") as Texture2D;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C6C17_Stage3") as Texture2D;

        yield return new WaitForSeconds(1.4f);
        Application.LoadLevel("Stage3");
    }

    void CallLayer2() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer2Ani());
    }

    /// <summary>
    /// Forward move to layer 2 with a 5.3 s walk. It ends facing yaw 270 and hands over to
    /// ContactFlower, which lifts the lock.
    /// </summary>
    IEnumerator Layer2Ani() {
        StageManager.control2 = 1;
        _LayerMoveStage = 2;
        animation.Play("Stage2_Layer2");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(5.3f);
        transform.audio.Stop();
        transform.eulerAngles = new Vector3(0,270,0);
        _onule.animation.CrossFade("idle_001");

        StartCoroutine(ContactFlower());
    }

    void CallLayer2_1() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer2_1Ani());
    }

    /// <summary>
    /// Leaves layer 2 for Stage3 with the same wave, second walk, loading screen and texture swap
    /// as Layer1_3Ani, but after a 4 s walk. It also clears control2 just before loading.
    /// </summary>
    IEnumerator Layer2_1Ani() {
        StageManager.control2 = 1;
        animation.Play("Stage2_Layer2-1");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(4f);
        transform.audio.Stop();
        _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
        _onule.animation.CrossFade("wave");
        yield return new WaitForSeconds(2.4f);
        animation.Play("Stage2_OnuleMoveEvent2");
        _onule.animation.CrossFade("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(5);
        transform.audio.Stop();

        SoundController.PlaySound(SoundController.StageLoad);
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J6J17_Stage3") as Texture2D;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C6C17_Stage3") as Texture2D;

        yield return new WaitForSeconds(1.4f);
        StageManager.control2 = 0;
        Application.LoadLevel("Stage3");
    }

    /// <summary>
    /// Return from layer 1 to layer 0. Unlike the forward moves, it lifts the lock itself after 3 s
    /// instead of running ContactFlower.
    /// </summary>
    void CallLayer1RE() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer1REAni());
    }

    /// <summary>
    /// Restores the first shadow before the walk back, matching the other layer-0 states.
    /// </summary>
    IEnumerator Layer1REAni() {
        StageManager.control2 = 1;
        OnuleController._onuleShadow.renderer.enabled = true;
        OnuleController._onuleShadow2.renderer.enabled = false;
        _LayerMoveStage = 0;
        animation.Play("Stage2_Layer1RE");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(3);
        transform.audio.Stop();
        _onule.animation.CrossFade("idle_001");
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }

    void CallLayer2RE() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer2REAni());
    }

    /// <summary>
    /// Return from layer 2 to layer 0 over 5.5 s; it also lifts the lock itself.
    /// </summary>
    IEnumerator Layer2REAni() {
        StageManager.control2 = 1;
        OnuleController._onuleShadow.renderer.enabled = true;
        OnuleController._onuleShadow2.renderer.enabled = false;
        _LayerMoveStage = 0;
        animation.Play("Stage2_Layer2RE");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(5.5f);
        transform.audio.Stop();
        _onule.animation.CrossFade("idle_001");
        OnuleController.playerControl = 0;
        StageManager.control = 0;

        // Finds the hand bone and the GameManager object again after the return, replacing the
        // references found in Start.
        _hand = GameObject.Find("Bip01 R Hand");
        _manager = GameObject.Find("GameManager");
        StageManager.control2 = 0;
    }

    void CallLayer2_1RE() {
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(Layer2_1REAni());
    }

    /// <summary>
    /// Return from layer 2 to layer 1: sets _LayerMoveStage to 1, ends facing yaw 180 and runs
    /// ContactFlower, which lifts the lock.
    /// </summary>
    IEnumerator Layer2_1REAni() {
        StageManager.control2 = 1;
        OnuleController._onuleShadow.renderer.enabled = true;
        OnuleController._onuleShadow2.renderer.enabled = false;
        _LayerMoveStage = 1;
        animation.Play("Stage2_Layer2RE-1");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(3);
        transform.audio.Stop();
        _onule.animation.CrossFade("idle_001");
        transform.eulerAngles = new Vector3(0,180,0);

        StartCoroutine(ContactFlower());
    }

    #region MoveEvent
    /// <summary>
    /// Starts the long move to Stage3 without touching playerControl or StageManager.control; only
    /// the coroutine sets control2.
    /// </summary>
    void CallMoveEvent() {
        StartCoroutine(OnuleStage2MoveEvent());
    }

    /// <summary>
    /// Time before LoadLevel: a 10 s walk, a 2.4 s wave, a 5 s walk and 1.4 s of loading screen,
    /// 18.8 s in all.
    /// </summary>
    IEnumerator OnuleStage2MoveEvent() {
        StageManager.control2 = 1;
        animation.Play("Stage2_OnuleMoveEvent");
        _onule.animation.Play("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(10);
        transform.audio.Stop();

        // Stops the first move clip on this object before the wave starts.
        animation.Stop();
        _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
        _onule.animation.CrossFade("wave");
        yield return new WaitForSeconds(2.4f);
        animation.Play("Stage2_OnuleMoveEvent2");
        _onule.animation.CrossFade("walk");
        transform.audio.Play();
        yield return new WaitForSeconds(5);
        transform.audio.Stop();

        SoundController.PlaySound(SoundController.StageLoad);
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;

        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J6J17_Stage3") as Texture2D;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C6C17_Stage3") as Texture2D;

        yield return new WaitForSeconds(1.4f);
        Application.LoadLevel("Stage3");
    }
    #endregion
    /// <summary>
    /// Runs the flower check without setting the lock; ContactFlower still clears playerControl and
    /// control when it ends.
    /// </summary>
    void CallContactFlower() {
        StartCoroutine(ContactFlower());
    }

    /// <summary>
    /// Chooses what Onule does at the clicked spot from the name of StageManager.hit. The daisy,
    /// bubble or MoveLayer1, and rose or MoveLayer2 cases each play a look animation for 5.367 s.
    /// The first time only, they add make, get and pickup steps taking 2.9 + 0.5 + 1.1 s, about
    /// 10.07 s in all counting the first 0.2 s. A name that matches no case goes straight to the
    /// unlock after 0.2 s.
    /// </summary>
    IEnumerator ContactFlower() {
        StageManager.control2 = 1;
        // Random.Range with int bounds excludes the upper bound, so smellAni is 0 or 1 and picks
        // between two animations.
        OnuleController.smellAni = UnityEngine.Random.Range(0, 2);
        yield return new WaitForSeconds(0.2f);
        // Reads hit after the 0.2 s wait, so it uses whatever StageManager.hit holds at that
        // moment.
        switch(StageManager.hit.transform.name) {
            case "BG_Daisy":
            OnuleController._onuleShadow.renderer.enabled = true;
            OnuleController._onuleShadow2.renderer.enabled = false;
                if(OnuleController.smellAni == 0) {
                    _onule.animation.CrossFade("smell1");
                }
                else if(OnuleController.smellAni == 1) {
                    _onule.animation.CrossFade("smell2");
                }
                // Waits for the full smell animation whether or not the daisy has already been
                // collected.
                yield return new WaitForSeconds(5.367f);
                // The flag stops a second visit from collecting or counting the daisy again; that
                // visit only returns to idle.
                if (_daisyGet == 0) {
                    _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
                    _onule.animation.CrossFade("make");
                    yield return new WaitForSeconds(2.9f);
                    // Starts the fade as a separate coroutine so it runs during the get animation.
                    StartCoroutine(FlowerHide(_daisyItem));
                    _onule.animation.CrossFade("get");
                    yield return new WaitForSeconds(0.5f);

                    SoundController.PlaySound(SoundController.PerfectItemGet);
                    // Passes the hand transform and the UI box to the GameManager object for the
                    // particle and the item's target; DontRequireReceiver means no error if
                    // nothing handles these messages.
                    _manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                    _manager.SendMessage("CallGetItemPos", _uiDaisyBox, SendMessageOptions.DontRequireReceiver);
                    yield return new WaitForSeconds(1.1f);
                    _onule.animation.CrossFade("idle_001");

                    _daisyGet = 1;
                    // CallNextArrow fires only on the exact value 3, so it runs once, on whichever
                    // item is taken last.
                    _flowerGetState ++;
                    SaveAndLoad.Instance.SaveItem(2);

                    if(_flowerGetState == 3) {
                        CallNextArrow();
                    }
                }
                else {
                    _onule.animation.CrossFade("idle_001");
                }
                break;
            // The bubble case collects the bell flower item and saves item 7. Both animation
            // branches play the same clip, so smellAni makes no difference here.
            case "BG_Bubble":
            OnuleController._onuleShadow.renderer.enabled = true;
            OnuleController._onuleShadow2.renderer.enabled = false;
                if(OnuleController.smellAni == 0) {
                    _onule.animation.CrossFade("watch");
                }
                else if(OnuleController.smellAni == 1) {
                    _onule.animation.CrossFade("watch");
                }
                yield return new WaitForSeconds(5.367f);
                if (_bubbleGet == 0) {
                    _onule.animation.CrossFade("make");
                    yield return new WaitForSeconds(2.9f);
                    StartCoroutine(FlowerHide(_bellFlowerItem));
                    _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
                    _onule.animation.CrossFade("get");
                    yield return new WaitForSeconds(0.5f);
                    SoundController.PlaySound(SoundController.PerfectItemGet);
                    _manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                    _manager.SendMessage("CallGetItemPos", _uiBellFlowerBox, SendMessageOptions.DontRequireReceiver);
                    yield return new WaitForSeconds(1.1f);
                    _onule.animation.CrossFade("idle_001");

                    _bubbleGet = 1;
                    _flowerGetState ++;
                    SaveAndLoad.Instance.SaveItem(7);
                    if(_flowerGetState == 3) {
                        CallNextArrow();
                    }
                }
                else {
                    _onule.animation.CrossFade("idle_001");
                }
                break;
            // MoveLayer1 runs the same bell flower collection as BG_Bubble and shares _bubbleGet,
            // so the item can be taken at either spot but is counted once.
            case "MoveLayer1":
            OnuleController._onuleShadow.renderer.enabled = true;
            OnuleController._onuleShadow2.renderer.enabled = false;
                if(OnuleController.smellAni == 0) {
                    _onule.animation.CrossFade("watch");
                }
                else if(OnuleController.smellAni == 1) {
                    _onule.animation.CrossFade("watch");
                }
                yield return new WaitForSeconds(5.367f);
                if (_bubbleGet == 0) {
                    _onule.animation.CrossFade("make");
                    yield return new WaitForSeconds(2.9f);
                    StartCoroutine(FlowerHide(_bellFlowerItem));
                    _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
                    _onule.animation.CrossFade("get");
                    yield return new WaitForSeconds(0.5f);
                    SoundController.PlaySound(SoundController.PerfectItemGet);
                    _manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                    _manager.SendMessage("CallGetItemPos", _uiBellFlowerBox, SendMessageOptions.DontRequireReceiver);
                    yield return new WaitForSeconds(1.1f);
                    _onule.animation.CrossFade("idle_001");

                    _bubbleGet = 1;
                    _flowerGetState ++;
                    SaveAndLoad.Instance.SaveItem(7);

                    if(_flowerGetState == 3) {
                        CallNextArrow();
                    }
                }
                else {
                    _onule.animation.CrossFade("idle_001");
                }
                break;
            // The rose case saves item 16. Onule turns to yaw 90 with the second shadow while
            // making, then back to yaw 180 with the first shadow for the get.
            case "BG_Rose":
            OnuleController._onuleShadow.renderer.enabled = false;
            OnuleController._onuleShadow2.renderer.enabled = true;
                if(OnuleController.smellAni == 0) {
                    _onule.animation.CrossFade("smell1");
                }
                else if(OnuleController.smellAni == 1) {
                    _onule.animation.CrossFade("smell2");
                }
                yield return new WaitForSeconds(5.367f);
                if(_roseGet == 0) {
                    _onuleBox.transform.eulerAngles = new Vector3(0,90,0);
                    _onule.animation.CrossFade("make");
                    yield return new WaitForSeconds(2.9f);
                    StartCoroutine(FlowerHide(_roseItem));
                    OnuleController._onuleShadow.renderer.enabled = true;
                    OnuleController._onuleShadow2.renderer.enabled = false;
                    _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
                    _onule.animation.CrossFade("get");
                    yield return new WaitForSeconds(0.5f);
                    SoundController.PlaySound(SoundController.PerfectItemGet);
                    _manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                    _manager.SendMessage("CallGetItemPos", _uiRoseBox, SendMessageOptions.DontRequireReceiver);
                    yield return new WaitForSeconds(1.1f);
                    _onule.animation.CrossFade("idle_001");
                    _roseGet = 1;
                    _flowerGetState ++;
                    SaveAndLoad.Instance.SaveItem(16);

                    if(_flowerGetState == 3) {
                        CallNextArrow();
                    }
                }
                else {
                    _onule.animation.CrossFade("idle_001");
                }
                break;
            // MoveLayer2 repeats the rose case and shares _roseGet, so only the first of the two
            // spots collects the rose.
            case "MoveLayer2":
            OnuleController._onuleShadow.renderer.enabled = false;
            OnuleController._onuleShadow2.renderer.enabled = true;
                if(OnuleController.smellAni == 0) {
                    _onule.animation.CrossFade("smell1");
                }
                else if(OnuleController.smellAni == 1) {
                    _onule.animation.CrossFade("smell2");
                }
                yield return new WaitForSeconds(5.367f);
                if(_roseGet == 0) {
                    _onuleBox.transform.eulerAngles = new Vector3(0,90,0);
                    _onule.animation.CrossFade("make");
                    yield return new WaitForSeconds(2.9f);
                    StartCoroutine(FlowerHide(_roseItem));
                    OnuleController._onuleShadow.renderer.enabled = true;
                    OnuleController._onuleShadow2.renderer.enabled = false;
                    _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
                    _onule.animation.CrossFade("get");
                    yield return new WaitForSeconds(0.5f);
                    SoundController.PlaySound(SoundController.PerfectItemGet);
                    _manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
                    _manager.SendMessage("CallGetItemPos", _uiRoseBox, SendMessageOptions.DontRequireReceiver);
                    yield return new WaitForSeconds(1.1f);
                    _onule.animation.CrossFade("idle_001");
                    _roseGet = 1;
                    _flowerGetState ++;
                    SaveAndLoad.Instance.SaveItem(16);

                    if(_flowerGetState == 3) {
                        CallNextArrow();
                    }
                }
                else {
                    _onule.animation.CrossFade("idle_001");
                }
                break;
        }

        // Lifts the lock in every case, including hit names that matched nothing.
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }

    /// <summary>
    /// Fades the item's material alpha from 1 to 0 in eleven steps of 0.1 s (i = 10 gives 1.0, i =
    /// 0 gives 0), about 1.1 s in all; the colour stays white.
    /// </summary>
    IEnumerator FlowerHide(GameObject obj) {
        for(int i = 10; i > -1; i--) {
            obj.renderer.material.color = new Color(1,1,1,0.1f*i);
            yield return new WaitForSeconds(0.1f);
        }
    }

    //산 ONULE
    void CallAnimation() {
        // Mountain look: locks input, then MountainAni turns Onule to yaw 90 with the second
        // shadow for a 5 s look and afterwards restores the facing, the shadow and control.
        OnuleController.playerControl = 1;
        StageManager.control = 2;
        StartCoroutine(MountainAni());
    }
    
    IEnumerator MountainAni() {
        StageManager.control2 = 1;
        _onuleBox.transform.eulerAngles = new Vector3(0,90,0);
        OnuleController._onuleShadow.renderer.enabled = false;
        OnuleController._onuleShadow2.renderer.enabled = true;
        _onule.animation.CrossFade("look");
        yield return new WaitForSeconds(5);
        _onuleBox.transform.eulerAngles = new Vector3(0,180,0);
        OnuleController._onuleShadow.renderer.enabled = true;
        OnuleController._onuleShadow2.renderer.enabled = false;
        _onule.animation.CrossFade("idle_001");
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }
}
