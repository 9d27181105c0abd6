/*
 * Runs stage 11's story: the dialogue box, the guard's reactions, a camera zoom for the stone
 * mini-game, the gate opening and the load of Stage12. The static textState (0 to 3) is the shared
 * step counter. TextEventOn uses it to pick which talk to start, TextEventOff uses it to pick
 * which guard animation to send, and both GuardControl and the methods here advance it. Update
 * reads ZoomState every frame to pan the camera in or out. Other objects reach most of these
 * methods by name through SendMessage.
 */
using UnityEngine;
using System.Collections;

public class Stage11InterAction : MonoBehaviour {
	
	/// <summary>
	/// Start sets it to 0. CallOnuleSurprise moves it to 1 and TextEventOff moves it to 2.
	/// ZoomOutCamera and the guard's animations move it to 3.
	/// </summary>
	public static int textState;	//텍스트 상태, 멈출땐 이걸 쓰기로 합시다
	/// <summary>
	/// 0 means no pan and 3 means the pan back has finished; Update acts only on 1 and 2.
	/// </summary>
	public static int ZoomState;	//줌인: 1, 줌아웃: 2
	/// <summary>
	/// Static so that GuardControl can switch its collider; it points to the same object as
	/// moveArea.
	/// </summary>
	public static GameObject _moveArea;	//이동 못하게 막기
	public static GameObject Exclamation;
	
	GameObject _uiTextBG;			//대화창
	GameObject Guard;
	GameObject _onule;
	GameObject _miniGameStarter;	//게임 스타터
	GameObject _miniGameManager;	//게임 메니저
	GameObject _gate;				//문
	GameObject _stone;				//돌
	GameObject _stoneShadow;		//돌 그림자
	GameObject moveArea;
	GameObject _loading;			//로딩 화면
	GameObject alphaBG;
	GameObject _arrowDown;
	GameObject _next;				//다음 씬으로 넘어가기
	GameObject _manager;			//Talk_Manager
	
	Vector3 _cameraZoomInPos;
	Vector3 _cameraZoomOutPos;	//카메라 줌인 한거 되돌리기
	
	Material tempMaterial;
	Material tempMaterial2;
	
	// Use this for initialization
	void Start () {
		
		_uiTextBG = GameObject.Find("UI_TextBG");
		textState = 0;						//텍스트 상태 0으로 초기화
		ZoomState = 0;
		Guard = GameObject.Find("Guard");		//경비병 할당
		_onule = GameObject.Find("Onule");			//오울라 할당
		moveArea = GameObject.Find("MoveArea");
		_miniGameStarter = GameObject.Find("MiniGameStarter");
		_miniGameManager = GameObject.Find("MiniGameManager");
		_cameraZoomInPos = new Vector3(2.14f, -1.22f, -50f);
		_cameraZoomOutPos = new Vector3(0f, 0f, -50f);
		_gate = GameObject.Find ("Gate");
		_stone = GameObject.Find ("Stone");
		_stoneShadow = GameObject.Find("Stone_Shadow");
		_loading = GameObject.Find ("Loading");
		alphaBG = GameObject.Find ("AlphaBlackBG70Per");
		_next = GameObject.Find ("Next");
		_arrowDown = GameObject.Find ("ArrowDown");
		_manager = GameObject.Find ("StageManager");
		_moveArea = GameObject.Find ("MoveArea");
		Exclamation = GameObject.Find ("Exclamation mark");
		
		// Stage progress is saved as 13 only when the saved value is below 14. A saved 12 becomes
		// 13, while 14 or more is kept.
		SaveAndLoad.Instance.LoadStage ();
		if(SaveAndLoad.Instance.getStage<14)
			SaveAndLoad.Instance.SaveStage(13);
	}
	
	// Update is called once per frame
	void Update () {
		
		//카메라 줌인
		if(ZoomState==1)
			CameraZoomInMove();
		else if(ZoomState==2)
			CameraZoomOutMove ();
	}
	
	void CallOnuleSurprise()				//놀라는 에니메이션
	{
		StartCoroutine(SurpriseAni ());
		textState = 1;
	}
	
	IEnumerator SurpriseAni()
	{
		// Turns this component's own object around while the surprise clip plays and back after
		// 2.5 s, before the state-1 talk opens.
		transform.eulerAngles = new Vector3(0f, 180f, 0f);
		_onule.animation.CrossFade("surprise(Fix)");
		yield return new WaitForSeconds(2.5f);
		transform.eulerAngles = new Vector3(0f, 0f, 0f);
		_onule.animation.CrossFade("idle_001");
		
		TextEventOn ();
	}
	
	void TextEventOn()
	{
		alphaBG.renderer.enabled = true;
		alphaBG.collider.enabled = true;
		
		_uiTextBG.renderer.enabled = true;		//켜지고
		_uiTextBG.collider.enabled = true;		//터치판정 할 수 있고
		// A textState outside 0 to 3 still shows the box but starts no talk.
		if(textState == 0)
		{
			_manager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);		//테러리스트에게 뜨는 패스
			Stage11TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}
		else if(textState == 1)
		{
			_manager.SendMessage("TalkStart2", SendMessageOptions.DontRequireReceiver);		//놀라는 패스
			Stage11TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}
		else if(textState == 2)
		{
			_manager.SendMessage("TalkStart3", SendMessageOptions.DontRequireReceiver);		//문
			Stage11TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}
		else if(textState == 3)
		{
			_manager.SendMessage("TalkStart4", SendMessageOptions.DontRequireReceiver);		//벽
			Stage11TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}
		
		StageManager.control = 0;
	}
	
	void TextEventOff()	
	{
		alphaBG.renderer.enabled = false;
		alphaBG.collider.enabled = false;
		
		_uiTextBG.renderer.enabled = false;		//꺼지고
		_uiTextBG.collider.enabled = false;		//클릭 못함
		if(textState == 0)					//텍스트 상태 0일 때 경비병 에니메이션 방식 선택
		{
			// At its sixth frame the angry animation sends CallOnuleSurprise back, which sets
			// textState to 1 and reopens the dialogue.
			Guard.SendMessage("CallGuardAngry", SendMessageOptions.DontRequireReceiver);	//경비병 에니메이션, 화난거
			SoundController.PlaySound(SoundController.GuardAngry);
			Guard.collider.enabled = false;
		}
		else if(textState == 1)
		{
			Guard.SendMessage("CallGuardHelpless", SendMessageOptions.DontRequireReceiver);	//경비병 에니메이션, 난감한거
			transform.eulerAngles = new Vector3(0f, 180f, 0f);
			_onule.animation.CrossFade("cry");
			_onule.audio.Play ();
			StageManager.control = 0;
			// Moving to 2 here keeps the guard's idle loop returning to the helpless pose until a
			// later step sets 3.
			textState = 2;
			Guard.collider.enabled = true;			//창 터치하도록 열어주기
			Exclamation.renderer.enabled = true;
		}
		else if(textState == 2)
		{
			// Reached when the state-2 talk closes; CallGuardPointWall itself then sets textState
			// to 3.
			Guard.SendMessage("CallGuardPointWall", SendMessageOptions.DontRequireReceiver);				//경비병 에니메이션, 테러맨을 가리키는 거
			Guard.collider.enabled = false;
			StageManager.control = 0;
			Guard.collider.enabled = false;
		}
		else if(textState == 3)
		{
			Guard.SendMessage("CallGuardPointDoor", SendMessageOptions.DontRequireReceiver);				//경비병 에니메이션, 문을 가리키는 거
			Guard.collider.enabled = false;
		}
	}
	
	void CallPointWall()		//온울라가 경비병에게 편들어요 한 후
	{
		StartCoroutine(PointWall());
	}
	
	IEnumerator PointWall()
	{
		//잠시 쉬었다가
		yield return new WaitForSeconds(1.5f);
		
		Guard.SendMessage("CallGuardPointWall", SendMessageOptions.DontRequireReceiver);
	}
	
	void CallAgree()
	{
		StartCoroutine (AgreeAni ());
	}
	
	IEnumerator AgreeAni()
	{
		_onule.animation.CrossFade("agree");
		// Stops the cry sound that TextEventOff started in state 1.
		_onule.audio.Stop ();
		yield return new WaitForSeconds (1.1f);
		_onule.animation.CrossFade("idle_001");
		// Both control values go back to 0 only after the agree clip has had 1.1 s.
		OnuleController.playerControl = 0;
		StageManager.control = 0;
	}
	
	//여기서 부터 문고치
	void CameraControl()				//카메라 포커싱 호출
	{
		// The mini-game starter, the guard and the move area are disabled so none of them can be
		// clicked while the camera zooms in.
		_miniGameStarter.collider.enabled = false;
		Guard.collider.enabled = false;
		moveArea.collider.enabled = false;
		StartCoroutine(ZoomInCamera());
	}
	
	void CameraControl2()				//카메라 포커싱 호출
	{
		ZoomState = 2;
		Guard.collider.enabled = true;
		Exclamation.renderer.enabled = true;
	}
	
	IEnumerator ZoomInCamera()
	{
		// Runs for i = 1 to 15, so orthographicSize drops by 1.5 in all; each step waits at least
		// one frame.
		for(int i = 1; i < 16; i++)						//16까지 증가
		{
			Camera.main.orthographicSize -= 0.1f;
			yield return new WaitForSeconds(0.01f);
		}
		
		//카메라 줌인 다하면
		ZoomState = 1;									//카메라 Move() 실행
		// The pan starts only after the size change finishes. The blocks are then shown and the
		// stone becomes clickable.
		_miniGameManager.SendMessage("ShowBlock",SendMessageOptions.DontRequireReceiver);	//게임 메니저 호출
		_stone.collider.enabled = true;					//돌 판정 생김
	}
	
	IEnumerator ZoomOutCamera()
	{
		for(int i = 1; i < 16; i++)						//16까지 증가
		{
			// Adds back the same 1.5 that ZoomInCamera removed.
			Camera.main.orthographicSize += 0.1f;
			yield return new WaitForSeconds(0.01f);
		}
		
		//돌 다 깨고 카메라 줌아웃
		Guard.collider.enabled = true;
		textState = 3;
		_miniGameManager.SendMessage("HideBlock",SendMessageOptions.DontRequireReceiver);	//블럭들 숨기기
	}
	
	void CameraZoomInMove()
	{
		// Distance is measured in x and y only. MoveTowards with Time.smoothDeltaTime moves about
		// 1 unit per second, so from (0, 0) the 2.46-unit trip to (2.14, -1.22) takes about 2.4 s
		// and stops within 0.1 of the target.
		if(Vector2.Distance(Camera.main.transform.position, _cameraZoomInPos) > 0.1f)
		{
			Camera.main.transform.position = Vector2.MoveTowards(Camera.main.transform.position, _cameraZoomInPos, Time.smoothDeltaTime);
			// Going through Vector2 sets z to 0, so z is put back to -50.
			Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -50);
		}
		else if(Vector2.Distance(Camera.main.transform.position, _cameraZoomInPos) <= 0.1f)
		{
			ZoomState = 0;
		}
	}
	
	void CameraZoomOutMove()
	{
		if(Vector2.Distance(Camera.main.transform.position, _cameraZoomOutPos) > 0.1f)
		{
			Camera.main.transform.position = Vector2.MoveTowards(Camera.main.transform.position, _cameraZoomOutPos, Time.smoothDeltaTime);
			Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -50);
		}
		else if(Vector2.Distance(Camera.main.transform.position, _cameraZoomOutPos) <= 0.1f)
		{
			// State 3 stops Update's panning. The camera snaps exactly to the origin, and only
			// then does the size change back start.
			ZoomState = 3;
			Camera.main.transform.position = new Vector3 (0f, 0f, -50);
			StartCoroutine(ZoomOutCamera());
			Guard.collider.enabled = true;
			moveArea.collider.enabled = true;
		}
	}
	
	void CallGateOpen()									//Call문 열어주삼
	{
		StartCoroutine(GateOpen ());
	}
	
	IEnumerator GateOpen()								//문 열리는 에니메이션
	{
		SoundController.PlaySound(SoundController.DoorOpen);
		// Six frames of a three-column, two-row sheet, 0.8 s in total; the down arrow and the Next
		// collider turn on only after the last frame.
		_gate.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		_gate.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		_gate.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.15f);
		_gate.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.15f);
		_gate.renderer.material.mainTextureOffset = new Vector2(0.33333334f, -0.5f);
		yield return new WaitForSeconds(0.15f);
		_gate.renderer.material.mainTextureOffset = new Vector2(0.6666667f, -0.5f);
		yield return new WaitForSeconds(0.15f);
		_arrowDown.renderer.enabled = true;
		_next.collider.enabled = true;
	}
	
	void CallStoneBreakAni()							//Call돌 부수는 에니메이션
	{
		StartCoroutine (StoneBreakAni ());
	}
	
	IEnumerator StoneBreakAni()							//돌 부수는 에니메이션
	{
		// Ten frames, five columns by two rows (u steps of 0.2, v steps of -0.5). Waits are 0.1 s,
		// except 0.2 s on the third frame of each row and 0.05 s on the seventh frame, so the
		// break takes 1.15 s.
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 5; j++)
			{
				_stone.renderer.material.mainTextureOffset = new Vector2(0.2f * j, -0.5f * i);
				if(i == 0 && j == 2)
				{
					yield return new WaitForSeconds(0.2f);
				}
				else if(i == 1 && j == 2)
				{
					yield return new WaitForSeconds(0.2f);
				}
				else if(i == 1 && j == 1)
				{
					yield return new WaitForSeconds(0.05f);
				}
				else
				{
					yield return new WaitForSeconds(0.1f);
				}
				
			}
		}
		_stone.renderer.enabled = false;
		_stone.collider.enabled = false;
		_stoneShadow.renderer.enabled = false;
		// miniGameTest2._block must hold at least four entries for index 3.
		miniGameTest2._block[3].renderer.enabled = true;					//숨겨놨던 블럭 출현
		miniGameTest2._block[3].collider.enabled = true;
	}
	
	void LoadNextScene()
	{
		StartCoroutine (NextScene());
	}
	
	IEnumerator NextScene()
	{
		SoundController.PlaySound(SoundController.StageLoad);
		
		_onule.animation.CrossFade("idle_001");
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		
		// Both talk materials get their Stage12 textures before the level loads.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan")as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J62J63_Stage12")as Texture2D;
		
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China")as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C64C65_Stage12")as Texture2D;
		
		//효과음 들으려면 대기시간
		yield return new WaitForSeconds (1.4f);
		
		Application.LoadLevel("Stage12");
	}
}
