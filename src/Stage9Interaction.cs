using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the stage flow through _talkState: 0 first talk with Neili, 1 frog talk, 2 talk
/// after the agreement, 3 last Neili talk. UITextBGOn opens each talk and UITextBGOff advances the
/// state.
/// </summary>
public class Stage9Interaction : MonoBehaviour
{					
	/// <summary>
	/// Static, so other scripts read it without a reference. Start resets it on every load of the
	/// scene.
	/// </summary>
	public static bool _equipSnowShose;
	public static bool _neiliState;						// 나이리 상태 (올누리한테 의뢰 받기 전, 후)
	public GameObject Onule;							// 올누리
	public GameObject SnowShose;						// 나이리의 설상화
	public GameObject Neili;                            // 나이리 근처에서 첫 트리거
	public GameObject Frog;                             // 개구리
	public GameObject Next;                             // 다음 씬으로
	
	/// <summary>
	/// Set to 1 by QuestionAni to switch into the puzzle mode. Other scripts move it on from there.
	/// </summary>
	public static int _cardGameState;					// 카드게임 3배수 퍼즐 상태
	/// <summary>
	/// Starts at 0 and is raised only by UITextBGOff (0 to 1, 2 to 3). The step from 1 to 2 is made
	/// outside this file.
	/// </summary>
	public static int _talkState;					// 대화 상태	
	GameObject _uiTextBG;								// 텍스트 백그라운드
	GameObject _hand;                                   // 손
	GameObject _loading;								// 로딩
	GameObject alphaBG;                                 // 텍스트 배경
	GameObject _manager;                                // 스테이지매니저
	GameObject SnowParticle;                            // 눈
	GameObject _uiShuttleInv;
	GameObject _uiShuttle;                              // 셔틀콕 드랍
	GameObject _uiShuttleBox;                           // 셔틀콕 박스
	GameObject _uiSnowMan;                              // 눈사람
	GameObject _uiSnowManBox;                           // 눈사람 박스
	Vector3 _shuttleStartPos;                           // 셔틀콕 포지션
	Vector3 _snowManStartPos;                           // 눈사람 포지션
	Material tempMaterial;
	Material tempMaterial2;
	public static GameObject Exclamation;
	void Start()
	{
		_equipSnowShose = false;
		_cardGameState = 0;
		_talkState = 0;
		_uiTextBG = GameObject.Find("UI_TextBG");
		_loading = GameObject.Find("Loading");
		_hand = GameObject.Find("Bip01 R Hand");
		alphaBG = GameObject.Find("AlphaBlackBG70Per");
		_manager = GameObject.Find("StageManager");
		_uiShuttle = GameObject.Find("UI_ShuttleDrop");
		_uiShuttleInv = GameObject.Find("UI_Shuttle");
		_uiSnowMan = GameObject.Find("UI_SnowMan");
		_uiShuttleBox = GameObject.Find("UI_ShuttleBox");
		_uiSnowManBox = GameObject.Find("UI_SnowManBox");
		_neiliState = true;
		SnowParticle = GameObject.Find("SnowParticle");
		// Throws if no object named "SnowParticle" exists in the scene, since Find then returns
		// null.
		SnowParticle.renderer.material.mainTexture = Resources.Load("Texture/Stage12/snow_01") as Texture2D;
		// The shuttle and snowman start positions are kept so GetAnim can put the objects back
		// after their drop animations have moved them.
		_shuttleStartPos = _uiShuttle.transform.position;
		_snowManStartPos = _uiSnowMan.transform.position;
		Exclamation = GameObject.Find("Exclamation mark");
		SaveAndLoad.Instance.LoadStage();
		// Saves stage 9 only when the saved stage is below 10, so the progress of a player who has
		// gone further is not lowered on replay.
		if (SaveAndLoad.Instance.getStage < 10)
		{
			SaveAndLoad.Instance.SaveStage(9);
		}
	}

	void Update()
	{

     }

    /// <summary>
    /// Releases the tap latch so the talk's taps reach StageManager's raycast, shows the dimmed
    /// background (which takes the taps meant for the field) and starts the talk for the current
    /// _talkState. The state itself is not changed here.
    /// </summary>
    void UITextBGOn()           								// 상호작용 클릭할 때마다 텍스트배경 생성
    {
    	OnuleController.playerControl = 0;
    	StageManager.control = 0;
    	alphaBG.renderer.enabled = true;
    	alphaBG.collider.enabled = true;
    	_uiTextBG.renderer.enabled = true;
    	_uiTextBG.collider.enabled = true;
		
		if(_talkState == 0) // 나이리 최초 대화
		{
			// The Neili collider is turned off and the frog collider on, so the next click can
			// only start the frog talk.
			Neili.collider.enabled = false;
			Frog.collider.enabled = true;
			Exclamation.renderer.enabled = false;
			_manager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
			Stage9TalkControl._talking = true;			
		}
		else if(_talkState == 1) // 개구리와의 대화
		{				
			Frog.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			_manager.SendMessage("TalkStart2", SendMessageOptions.DontRequireReceiver);
			Stage9TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}
		else if(_talkState == 2) // 나이리 올누리 합의 후 대화
		{
			// Neili becomes clickable again and the frog stops being clickable, ready for the
			// final Neili talk in state 3.
			Neili.collider.enabled = true;
			Frog.collider.enabled = false;
			Frog.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			_manager.SendMessage("TalkStart3", SendMessageOptions.DontRequireReceiver);
			Stage9TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
			Neili.audio.Play();
		}
		else if(_talkState == 3)  // 나이리 대화
		{									
			Neili.collider.enabled = false;
			Neili.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			_manager.SendMessage("TalkStart4", SendMessageOptions.DontRequireReceiver);
			Stage9TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
			Neili.audio.Stop();
		}
    }
    /// <summary>
    /// Called by Stage9TalkControl when a talk's last line is dismissed. It hides the background
    /// and moves the story on for the state that just finished.
    /// </summary>
    void UITextBGOff()											// 상호작용 끝났을 때마다 텍스트배경 삭제
    {	
    	OnuleController.playerControl = 0;
    	StageManager.control = 0;
    	alphaBG.renderer.enabled = false;
    	alphaBG.collider.enabled = false;
    	_uiTextBG.renderer.enabled = false;
    	_uiTextBG.collider.enabled = false;
    	
    	if(_talkState == 0) // 나이리 최초 대화
		{				
			_talkState = 1;
			Exclamation.renderer.enabled = true;
			Exclamation.transform.position = new Vector3(3.13f, 0.1f, -5f);
		}
		else if(_talkState == 1) // 개구리와의 대화
		{		
			// Sets control2 to 2 before QuestionAni runs, which sets it to 1 at once. State 1 is
			// never advanced here.
			StageManager.control2 = 2;
			CallQuestion();			
		}
		else if(_talkState == 2) // 나이리 올누리 합의 후 대화
		{				
			
			_talkState = 3;
			_uiShuttle.renderer.enabled = true;
			_uiShuttle.collider.enabled = true;
			_uiShuttle.animation.Play("DropAni");
			// Neili's request is now taken, which marks the change from the state before the
			// request to the state after it.
			_neiliState = false;  
			Exclamation.transform.position = new Vector3(0.15f, 1.4f, -5f);
		}
		else if(_talkState == 3)
		{			
			Next.renderer.enabled = true;
			Next.collider.enabled = true;
			_uiShuttleInv.renderer.enabled = false;
			_uiShuttleInv.collider.enabled = false;			
			OnuleAgree();
		}
    }
    void CallQuestion()				// 물음표 코루틴 바로 호출을 위함
    {
		StartCoroutine(QuestionAni());
    }
    /// <summary>
    /// The question animation plays for 2.2 s, then puzzle mode starts. Both cameras are moved to
    /// the origin, where the puzzle view is assumed to be.
    /// </summary>
    IEnumerator QuestionAni()		// 물음표 코루틴
	 {						
			StageManager.control2 = 1;
			Onule.animation.CrossFade("question");
			yield return new WaitForSeconds(2.2f);
			Neili.audio.Stop();
			Onule.animation.CrossFade("idle_001");
			_cardGameState = 1;		//퍼즐모드로 넘어감
			Camera.mainCamera.transform.position = new Vector3(0,0,0);
			StageManager.subCamera.transform.position = new Vector3(0,0,0);
	}
	 void CallGetAnim()				// 얻기 코루틴 바로 호출을 위함
	{ 
		StartCoroutine(GetAnim());
	}
	/// <summary>
	/// Reads StageManager.hit only after the 0.7 s wait, so a later click during that wait can
	/// change which item branch is taken.
	/// </summary>
	IEnumerator GetAnim()			//얻기 코루틴 (셔틀콕 드랍, 눈사람)
	{
			StageManager.control2 = 1;			
			SoundController.PlaySound(SoundController.ItemGet);
			Onule.animation.CrossFade("gather");			
			yield return new WaitForSeconds(0.7f);
			Onule.animation.CrossFade("idle_001");
			transform.eulerAngles = new Vector3(0, 180, 0);
			if(StageManager.hit.transform.name == "UI_ShuttleDrop")  // 눈밭에 셔틀콕드랍 클릭했으면
			{
				_uiShuttle.renderer.enabled = false;
				_uiShuttle.collider.enabled = false;
				_uiShuttleInv.renderer.enabled = true;
				_uiShuttleInv.collider.enabled = true;
				_uiShuttle.animation.Stop();
				// The drop object is put back at its stored position, so a later DropAni starts
				// from the same place.
				_uiShuttle.transform.position = _shuttleStartPos;
				Onule.animation.CrossFade("get");
				yield return new WaitForSeconds(0.5f);
				_manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
				_manager.SendMessage("CallGetItemPos", _uiShuttleBox, SendMessageOptions.DontRequireReceiver);
				SoundController.PlaySound(SoundController.PerfectItemGet);
				yield return new WaitForSeconds(1.1f);
				Exclamation.renderer.enabled = true;
				Exclamation.transform.position = new Vector3(0.15f, 1.4f, -5f);
			}
			else if(StageManager.hit.transform.name == "UI_SnowMan")  // 눈사람클릭했으면
			{
				_uiSnowMan.renderer.enabled = false;				
				_uiSnowMan.collider.enabled = false;
				_uiSnowMan.animation.Stop();
				_uiSnowMan.transform.position = _snowManStartPos;
				Onule.animation.CrossFade("get");
				yield return new WaitForSeconds(0.5f);
				_manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
				_manager.SendMessage("CallGetItemPos", _uiSnowManBox, SendMessageOptions.DontRequireReceiver);
				SoundController.PlaySound(SoundController.PerfectItemGet);
				yield return new WaitForSeconds(1.1f);				
				// Only the snowman pickup is saved as item 20. The shuttle is only shown in the
				// inventory.
				SaveAndLoad.Instance.SaveItem(20);
			}
			Onule.animation.CrossFade("idle_001");
			// Gives control back only when the whole pickup sequence is over. If neither item name
			// matches, control comes back right after the gather animation.
			OnuleController.playerControl = 0;
			StageManager.control = 0;
			StageManager.control2 = 0;
	}
	void EquipSnowShose()			//나이리 시간경과 후 설상화 착용
	{
		SnowShose.renderer.enabled = true;
		_equipSnowShose = true;
	}
	void OnuleAgree()				// Agree 코루틴 바로 호출을 위함
	{ 
		StartCoroutine(OnuleAgreeAni());
	}
	IEnumerator OnuleAgreeAni()	   //Agree 코루틴(올누리가 도와주기로 한 시점)
	{
		StageManager.control2 = 1;
		Onule.animation.CrossFade("agree");
		yield return new WaitForSeconds(1.0f);
		Onule.animation.CrossFade("idle_001");
		StageManager.control2 = 0;
	}
	/// <summary>
	/// StopAllCoroutines also ends any running pickup, question or agree coroutine on this object.
	/// </summary>
	void DisAgree()					// 고개저을 때 호출(현재 쓰이지 않는 부분)
	{		
		StopAllCoroutines();
		StartCoroutine(DisAgreeAni());
	}
	IEnumerator DisAgreeAni() 		// disAgree 코루틴 (현재 쓰이지 않는 코루틴)
	{
		Onule.animation.CrossFade("disagree");
		yield return new WaitForSeconds(1.6f);
		Onule.animation.CrossFade("idle_001");
	}
	void LoadNextScene()			// Next 클릭 후, 다음 스테이지 제시
	{
		StartCoroutine(NextScene());
	}
	IEnumerator NextScene()			// 로딩
	{
		Onule.animation.CrossFade("idle_001");
		SoundController.PlaySound(SoundController.StageLoad);
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		// The Japanese and Chinese talk materials are given their Stage10 textures before the
		// load. Because they are shared assets, the next scene finds them already set.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J49J56_Stage10") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C49C56_Stage10") as Texture2D;
		yield return new WaitForSeconds(1.4f);
		// The 1.4 s wait keeps the loading screen and its sound visible before the scene changes.
		Application.LoadLevel("Stage9-1");	
	}
}
