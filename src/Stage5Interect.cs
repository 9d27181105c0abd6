/*
 * Runs the stage 5 field events for the player character. Start caches scene objects by name and
 * resets the static flags other scripts read. Methods called by name then run talks, item pickups,
 * bamboo cuts, spray attacks, the tiger rescue climb and the change of scene. Four of the five
 * coroutines set StageManager.control2 to 1 while their clips play and set it back to 0 at the
 * end. Two rigs, the one tagged Onule and Onule@spray, are cross-faded together so whichever is
 * visible plays the same clip. CallTextOff is the message Stage5TalkControl sends when a talk
 * closes.
 */
using UnityEngine;
using System.Collections;

public class Stage5Interect : MonoBehaviour
{
    /// <summary>
    /// Bamboo stems that get CallAnimation when a cut hits a target tagged Obj_Tree1 or Obj_Tree3.
    /// </summary>
    GameObject Bambusoidae;
    GameObject Bambusoidae2;
    GameObject _tigerTrap;
    GameObject _tigerCry;
    GameObject _tigerRelease;
    GameObject _uiBambus01;
    GameObject _uiBambus02;
    /// <summary>
    /// _onule is found by tag, while _onule2 and _onuleSpray both look up Onule@spray, so the
    /// paired cross-fades and the spray clips land on the same spray rig.
    /// </summary>
    GameObject _onule;
    GameObject _onule2;
    GameObject _onuleSpray;
    /// <summary>
    /// Found as Onule@attack; its children 1 and 2 are cached as the idle hair and body in Start.
    /// </summary>
    GameObject _onuleNormal;
    GameObject _uiGarlicInv;
    GameObject _uiSmallStoneInv;
    GameObject _uiRopeInv;
    GameObject _nextScene;
    GameObject Arrow;
    GameObject _uiSmallStone;
    GameObject _uiSmallStone2;
    GameObject _idleBlade;
    GameObject _textBG;
    GameObject alphaBG;
    GameObject _stageManager;
    GameObject _loading;
    GameObject _twincle;
    GameObject sprayParticle;

    Transform _idleHair;
    Transform _idleBody;

    /// <summary>
    /// Children 1 to 3 of the spray rig; CallSpray and CallNormal toggle these renderers against
    /// the idle hair, body and blade.
    /// </summary>
    Transform _sprayHair;
    Transform _sprayBody;
    Transform _spraySpray;
    
    /// <summary>
    /// Static fields outlive a scene load in Unity, so Start resets each value type here; otherwise
    /// a replayed stage would start with the counts and flags left by the last run.
    /// </summary>
    public static int textCnt;
    public static int _lotusChat;
    public static int _acariKillCnt;
    public static int _lotusEmotion;
    public static bool _sprayEquip;
    public static bool _bladeEquip;
    public static bool _sprayMake;
    public static bool _lotusTalkState;
    public static GameObject _lotus;
    public static GameObject Exclamation;
    public static int textState;
    bool _cut;

    /// <summary>
    /// Shared talk materials that NextScene points at the next stage's images before loading it.
    /// </summary>
    Material tempMaterial;
    Material tempMaterial2;

    // Use this for initialization
    void Start()
    {
        _cut = false;
        _onule = GameObject.FindWithTag("Onule");      
       _onuleSpray = GameObject.Find("Onule@spray");
       _onuleNormal = GameObject.Find("Onule@attack");
       Bambusoidae = GameObject.Find("Bambusoideae_01");
       Bambusoidae2 = GameObject.Find("Bambusoideae_02");
       textCnt = 0;
       _lotusChat = 0;
       _acariKillCnt = 0;
       _lotusEmotion = 0;
       _lotus = GameObject.Find("Lotus_L");
       _tigerTrap = GameObject.Find("Tiger_Trap");
       _tigerCry = GameObject.Find("Tiger_Cry");
       _tigerRelease = GameObject.Find("Tiger_Release");
       _uiBambus01 = GameObject.Find("UI_Bambusoideae_1");
       _uiBambus02 = GameObject.Find("UI_Bambusoideae_2");
       _sprayEquip = false;
       _bladeEquip = true;
       _onule2 = GameObject.Find("Onule@spray");
       _uiGarlicInv = GameObject.Find("UI_GarlicInv");
       _uiSmallStoneInv = GameObject.Find("UI_SmallStoneInv");
       _uiRopeInv = GameObject.Find("UI_RopeInv");
       _nextScene = GameObject.Find("NextScene");
       Arrow = GameObject.Find("ArrowRight2");
       _uiSmallStone = GameObject.Find("UI_SmallStone");
       _uiSmallStone2 = GameObject.Find("UI_SmallStone2");

       // GetChild goes by sibling order, so both rigs must keep hair at index 1 and body at 2, and
       // the spray rig must keep the spray at 3.
       _idleHair = _onuleNormal.transform.GetChild(1);
       _idleBody = _onuleNormal.transform.GetChild(2);
       _idleBlade = GameObject.Find("Blade");

       _sprayHair = _onuleSpray.transform.GetChild(1);
       _sprayBody = _onuleSpray.transform.GetChild(2);
       _spraySpray = _onuleSpray.transform.GetChild(3);
       _textBG = GameObject.Find("UI_TextBG");
       textState = 0;
       alphaBG = GameObject.Find("AlphaBlackBG70Per");
       _stageManager = GameObject.Find("StageManager");
       _loading = GameObject.Find("Loading");
       _twincle = GameObject.Find("Effect_Twincle");
       sprayParticle = GameObject.Find("Fireworks");
       Exclamation = GameObject.Find("Exclamation mark");
       _sprayMake = false;
       _lotusTalkState = false;
       // LoadStage fills getStage. Any stored value below 6 is overwritten with 5, so 3 becomes 5,
       // while 6 or more is left as it is and a later stage is not lowered.
       SaveAndLoad.Instance.LoadStage();
       if (SaveAndLoad.Instance.getStage < 6)
       {
           SaveAndLoad.Instance.SaveStage(5);
       }
    }

    // Update is called once per frame
    void Update()
    {
     
    }

   void CallTextOn()
    {
        alphaBG.renderer.enabled = true;
        alphaBG.collider.enabled = true;

        _textBG.renderer.enabled = true;
        _textBG.collider.enabled = true;

        // textState picks the talk. At 0 this sends TalkStart1 and sets emotion 2, at 1 it sends
        // TalkStart2 and sets emotion 1, and at any other value only the plates appear.
        if (textState == 0)
        {
            Stage5TalkControl._talking = true;
            // DontRequireReceiver lets the call pass silently if no component on StageManager has
            // this method.
            _stageManager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
            _lotusEmotion = 2;
            Exclamation.renderer.enabled = false;
        }

        else if (textState == 1)
        {
            Stage5TalkControl._talking = true;
            _stageManager.SendMessage("TalkStart2", SendMessageOptions.DontRequireReceiver);
            _lotusEmotion = 1;
            Exclamation.renderer.enabled = false;
        }

        // The tap latch is released so the talk's own taps reach StageManager's raycast, which
        // Stage5TalkControl reads; the dim plate shown above takes the taps meant for the field.
        OnuleController.playerControl = 0;
        StageManager.control = 0;
    }

    void CallTextOff()
    {
        alphaBG.renderer.enabled = false;
        alphaBG.collider.enabled = false;

        _textBG.renderer.enabled = false;
        _textBG.collider.enabled = false;

         // After the first talk the lotus chat flags are raised for other scripts. After the
         // second, the arrow shows and the NextScene collider is turned on so it can be tapped.
         if (textState == 0)
        {
            _lotusChat = 1;
            _lotusTalkState = true;
            OnuleAgree();
            _lotusEmotion = 2;
        }

        else if (textState == 1)
        {
            _lotusEmotion = 1;            
            Arrow.renderer.enabled = true;
            _nextScene.collider.enabled = true;
            OnuleAgree();
        }
        Debug.Log(Stage5Interect._lotusEmotion);
    }

    void OnuleAgree()
    {
        StartCoroutine(OnuleAgreeAni());
    }

     IEnumerator OnuleAgreeAni()
     {
         // Locks control2 only for the 1 s agree clip on both rigs; control and playerControl keep
         // whatever CallTextOn left.
         StageManager.control2 = 1;
         _onule.animation.CrossFade("agree");
         _onule2.animation.CrossFade("agree");
         yield return new WaitForSeconds(1f);
         _onule.animation.CrossFade("idle_001");
         _onule2.animation.CrossFade("idle_001");
         StageManager.control2 = 0;
     }

    void OnuleCutAni()
    {
        // Gated on Jangsang._bladeEquip rather than this class's own _bladeEquip, and on _cut,
        // which Start sets false.
        if (Jangsang._bladeEquip)
        {
            if (!_cut)
            {
                // playerControl 1 and control 2 hold until Attack resets both to 0 at its end.
                OnuleController.playerControl = 1;
                StageManager.control = 2;
                StartCoroutine(Attack());
            }
        }     
    }

    IEnumerator Attack()
    {
        StageManager.control2 = 1;
        _onule.animation.CrossFade("attack");
        // The tree is picked from the tag of the current StageManager.hit; any other tag still
        // plays the swing with no tree reaction.
        if (StageManager.hit.transform.tag == "Obj_Tree1")
            Bambusoidae.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
        else if (StageManager.hit.transform.tag == "Obj_Tree3")
            Bambusoidae2.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
        // Timing: the slash sound plays at 0.6 s, and idle and unlock come at 1.8 s in total.
        yield return new WaitForSeconds(0.6f);
        SoundController.PlaySound(SoundController.DaggerSlash);

        yield return new WaitForSeconds(1.2f);
        _onule.animation.CrossFade("idle_001");
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }

    void Stage5TigerRelease()
    {
        // Plays the climb clip on this object and turns off the trap collider so it can't be hit
        // again. Land does not clear control2; Tiger_Happy.TigerHappy sets it back to 0.
        this.transform.animation.Play("Stage5_OnuleClimb");
       _tigerTrap.collider.enabled = false;
       StageManager.control2 = 1;
    }

    void OnuleWalk()
    {
        // Walk, climb and godown go to both rigs so they stay in step.
        _onule.animation.CrossFade("walk");
        _onule2.animation.CrossFade("walk");
    }
    
    void OnuleClimb()
    {
        _onule.animation.CrossFade("climb");
        _onule2.animation.CrossFade("climb");
    }

    void OnuleClimbDown()
    {
        _onule.animation.CrossFade("godown");
        _onule2.animation.CrossFade("godown");
    }
    
    void TigerRelease()
    {
       _tigerRelease.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
    }

    void TigerPos()
    {
       // Moves the trapped and crying tiger sprites 10 units along negative z.
       _tigerTrap.transform.position -= new Vector3(0, 0, 10);
       _tigerCry.transform.position -= new Vector3(0, 0, 10);
    }

    void Land()
    {
      // Returns both rigs to idle and frees movement and tap control, but not control2.
      _onule.animation.CrossFade("idle_001");
      _onule2.animation.CrossFade("idle_001");
      OnuleController.playerControl = 0;
      StageManager.control = 0;
    }

  void CallGetAnim()
    {
        StartCoroutine(GetAnim());
    }

    IEnumerator GetAnim()
    {
        StageManager.control2 = 1;
        SoundController.PlaySound(SoundController.ItemGet);
        _onule.animation.CrossFade("gather");
        _onule2.animation.CrossFade("gather");
        yield return new WaitForSeconds(0.7f);
        _onule.animation.CrossFade("idle_001");
        _onule2.animation.CrossFade("idle_001");

        // The item is chosen from StageManager.hit as it stands after the 0.7 s gather, not as it
        // was when the call came in.
        if (StageManager.hit.transform.name == "UI_Bambus_1")
        {
            StageManager.hit.transform.renderer.enabled = false;
            StageManager.hit.transform.collider.enabled = false;
            _uiBambus01.renderer.enabled = true;
            _uiBambus01.collider.enabled = true;
            // Both bamboo pieces save item 15; the garlic saves 17 and the stone 8.
            SaveAndLoad.Instance.SaveItem(15);

        }
        else if (StageManager.hit.transform.name == "UI_Bambus_2")
        {
            StageManager.hit.transform.renderer.enabled = false;
            StageManager.hit.transform.collider.enabled = false;
            _uiBambus02.renderer.enabled = true;
            _uiBambus02.collider.enabled = true;
            SaveAndLoad.Instance.SaveItem(15);

        }
        else if (StageManager.hit.transform.name == "UI_Garlic")
        {
            StageManager.hit.transform.renderer.enabled = false;
            StageManager.hit.transform.collider.enabled = false;
            _uiGarlicInv.renderer.enabled = true;
            _uiGarlicInv.collider.enabled = true;
            SaveAndLoad.Instance.SaveItem(17);

        }
        else if (StageManager.hit.transform.name == "UI_SmallStone")
        {
            // The stone also wakes the tiger: a howl, the surprise clip 0.5 s later, then idle 2.6
            // s after that, so this branch adds 3.1 s after the gather.
            StageManager.control2 = 1;
            StageManager.hit.transform.renderer.enabled = false;
            StageManager.hit.transform.collider.enabled = false;
            _uiSmallStoneInv.renderer.enabled = true;
            _uiSmallStoneInv.collider.enabled = true;
            SoundController.PlaySound(SoundController.TigerHowl);
            yield return new WaitForSeconds(0.5f);
            transform.eulerAngles = new Vector3(0, 0, 0);
            _onule.animation.CrossFade("surprise");
            _onule2.animation.CrossFade("surprise");
            yield return new WaitForSeconds(2.6f);
            transform.eulerAngles = new Vector3(0, 0, 0);
            _onule.animation.CrossFade("idle_001");
            _onule2.animation.CrossFade("idle_001");

            SaveAndLoad.Instance.SaveItem(8);
            StageManager.control2 = 0;
            // Sets Tiger_Run._start to 1 once the stone is taken; Tiger_Happy.RunCall later sets
            // it to 2.
            Tiger_Run._start = 1;
            // The twinkle and both stone objects are destroyed, the tapped UI_SmallStone among
            // them. GC.Collect and UnloadUnusedAssets then free what they held.
            Destroy(_twincle);
            Destroy(_uiSmallStone2);
            Destroy(_uiSmallStone);
            System.GC.Collect();
            Resources.UnloadUnusedAssets();
           
        }
        else if (StageManager.hit.transform.name == "UI_Rope")
        {
            StageManager.hit.transform.renderer.enabled = false;
            StageManager.hit.transform.collider.enabled = false;
            _uiRopeInv.renderer.enabled = true;

        }

        // Each branch ends here with all three control values at 0.
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;

    }
    
    void CallSpray()
    {
        // The flags flip. The attack rig's hair, body and blade hide, and the spray rig's hair,
        // body and spray show; CallNormal does the exact inverse.
        _sprayEquip = true;
        _bladeEquip = false;

        _idleHair.renderer.enabled = false;
        _idleBody.renderer.enabled = false;
        _idleBlade.renderer.enabled = false;

        _sprayBody.renderer.enabled = true;
        _sprayHair.renderer.enabled = true;
        _spraySpray.renderer.enabled = true;
    }

    void CallNormal()
    {
        _bladeEquip = true;
        _sprayEquip = false;

        _idleHair.renderer.enabled = true;
        _idleBody.renderer.enabled = true;
        _idleBlade.renderer.enabled = true;

        _sprayBody.renderer.enabled = false;
        _sprayHair.renderer.enabled = false;
        _spraySpray.renderer.enabled = false;
    }

    void KillAcari()
    {
        StartCoroutine(KillAcariCo());
    }

    IEnumerator KillAcariCo()
    {
        StageManager.control2 = 1;
        // The spray clip and the death sound start together, and the particle burst begins 0.5 s
        // in.
        _onuleSpray.animation.CrossFade("spray");
        SoundController.PlaySound(SoundController.AcariDie);
        yield return new WaitForSeconds(0.5f);
        // The particles move to the spray child and are then lifted 0.1 on y, so a spray at y 1.2
        // emits at 1.3.
        sprayParticle.transform.position = _onuleSpray.transform.GetChild(3).transform.position;
        sprayParticle.transform.position = new Vector3(sprayParticle.transform.position.x, sprayParticle.transform.position.y+0.1f, sprayParticle.transform.position.z);
        // Emission runs for 1.5 s. Then the tapped target gets CallDieAni, and unlock comes 2 s
        // after the start.
        sprayParticle.particleEmitter.emit = true;
        yield return new WaitForSeconds(1.5f);
        sprayParticle.particleEmitter.emit = false;
        StageManager.hit.transform.SendMessage("CallDieAni", SendMessageOptions.DontRequireReceiver);
        _onuleSpray.animation.CrossFade("idle_001");
        OnuleController.playerControl = 0;
        StageManager.control = 0;
        StageManager.control2 = 0;
    }

    void LotusTouch()
    {
        // The lotus object plays these reactions; the three methods only forward a message name.
        _lotus.SendMessage("CallAnimation2", SendMessageOptions.DontRequireReceiver);
    }

    void LotusAgree()
    {
        _lotus.SendMessage("Agree", SendMessageOptions.DontRequireReceiver);
    }

    void LotusDisAgree()
    {
        _lotus.SendMessage("DisAgree", SendMessageOptions.DontRequireReceiver);
    }

    void LoadNextScene()
    {
        StartCoroutine(NextScene());
    }

    IEnumerator NextScene()
    {

        SoundController.PlaySound(SoundController.StageLoad);
        // The loading plate and its collider come up for the 1.4 s before Stage6 loads.
        _loading.renderer.enabled = true;
        _loading.collider.enabled = true;
       // The texture is set on the loaded Material asset itself, so any renderer using that
       // material shows the next stage's image.
       tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
       tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J26J32_Stage7") as Texture2D;

       tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
       tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C26C32_Stage7") as Texture2D;
        yield return new WaitForSeconds(1.4f);
        Application.LoadLevel("Stage6");
    }

    void SmallStoneAct()
    {
        // Hides the resting stone, shows the dropping one with DropAni and tells the twinkle to
        // hide.
        _uiSmallStone2.renderer.enabled = false;
        _uiSmallStone2.collider.enabled = false;
        _uiSmallStone.renderer.enabled = true;
        _uiSmallStone.collider.enabled = true;
        _twincle.SendMessage("HideEffect");
        _uiSmallStone.animation.Play("DropAni");
    }
    
}
