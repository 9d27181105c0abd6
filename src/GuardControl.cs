/*
 * Plays the guard's sprite-sheet animations; each pose is its own GameObject whose renderer is
 * switched on while that pose plays. Each Call method is invoked by name through SendMessage. It
 * stops every running coroutine, hides the other poses and starts one animation coroutine, and
 * most animations end by going back to the looping idle animation. The class reads and writes the
 * static Stage11InterAction.textState to decide what happens next, and toggles the shared
 * move-area collider. It sends messages to the OnuleBox object to trigger that object's reactions,
 * so Start must have found OnuleBox and MiniGameStarter before those messages go out.
 */
using UnityEngine;
using System.Collections;

public class GuardControl : MonoBehaviour {
	
	public GameObject Idle;				//대기
	public GameObject Angry;			//화남
	public GameObject Hand;				//테러에게 손
	public GameObject Hand2;			//플레이어에게 손
	public GameObject Helpless;			//난감
	public GameObject Point;			//테러를 가리킴
	public GameObject Point2;			//문을 가리킴
	public GameObject Effect;			//창 내리기 이펙트
	public GameObject Move;				//이동
	
	GameObject _onuleBox;				//온울라 박스
	GameObject _miniGameStarter;		//게임 스타터
	
	void Start()
	{
		StartCoroutine(GuardIdleAni());		//시작과 동시에 대기 애니매이션 콜
		_onuleBox = GameObject.Find ("OnuleBox");
		_miniGameStarter = GameObject.Find ("MiniGameStarter");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void CallGuardMove()				//이동 시작
	{
		// Stopping everything first keeps the idle loop or another pose animation from changing
		// offsets or renderers while the move plays.
		StopAllCoroutines();			//다른 에니메이션 콜 모두 종료
		
		Idle.renderer.enabled = false;
		Move.renderer.enabled = true;
		
		StartCoroutine(GuardMoveAni());	//이동 콜
	}
	
	/// <summary>
	/// Five frames from a three-column, two-row sheet (u steps of 1/3, v steps of -0.5) play twice,
	/// with a jump of the Move object to a fixed position in between. The whole move takes 2
	/// seconds. It does not return to idle at the end, so the last frame stays up.
	/// </summary>
	IEnumerator GuardMoveAni()			//프레임당 번호
	{
		Move.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0.33333334f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		
		Move.transform.position = new Vector3(-4.361f, 0.401f, -1f);	//방패가 움직이는 것 처럼 보이기 위해서 좌표 이동
		
		Move.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		Move.renderer.material.mainTextureOffset = new Vector2(0.33333334f, -0.5f);
		yield return new WaitForSeconds(0.2f);
	}
	void CallGuardIdle()				//대기 콜
	{
		// Effect's renderer is left as it is; only the pose objects are reset, so Idle is the only
		// pose shown.
		StopAllCoroutines();		//모든 에니메이션 콜 종료

		Idle.renderer.enabled = true;
		Angry.renderer.enabled = false;
		Hand.renderer.enabled = false;
		Hand2.renderer.enabled = false;
		Helpless.renderer.enabled = false;
		Point.renderer.enabled = false;
		Point2.renderer.enabled = false;
		Move.renderer.enabled = false;
		StartCoroutine(GuardIdleAni());	//대기 에니매이션 콜
	}
	
	/// <summary>
	/// Six frames, three columns by two rows, at 0.2 s each. textState is therefore checked once
	/// per 1.2-second cycle, not every frame.
	/// </summary>
	IEnumerator GuardIdleAni()			//프레임당 번호
	{
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 3; j++)
			{
				Idle.renderer.material.mainTextureOffset = new Vector2(0.33333334f * j, -0.5f * i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		
		//무한 루프
		if(Stage11InterAction.textState == 2)	//온울라-문 대화 후 대기 에니메이션 콜하면 난감한 표정 콜
		{
			// The helpless animation hands back to idle itself, so while textState stays 2 the
			// guard keeps switching between idle and helpless cycles.
			CallGuardHelpless();	//난감하는 표정 콜
		}
		else //그게 아니면 계속 반복
		{
			StartCoroutine(GuardIdleAni());
		}
	}
	
	void CallGuardAngry()				//화난 표정 콜
	{
		// The move area stays off for the whole outburst; only the two pointing animations below
		// turn it back on.
		Stage11InterAction._moveArea.collider.enabled = false;
		StopAllCoroutines();		//모든 에니메이션 콜 종료

		Idle.renderer.enabled = false;
		Angry.renderer.enabled = true;
		
		Helpless.renderer.enabled = false;
		Hand.renderer.enabled = false;
		Hand2.renderer.enabled = false;
		Point.renderer.enabled = false;
		Point2.renderer.enabled = false;
		Move.renderer.enabled = false;
		StartCoroutine(GuardAngryAni());	//화난 에니매이션 콜
	}
	
	IEnumerator GuardAngryAni()			//프레임당 번호
	{
		// Half-second pause before the first angry frame.
		yield return new WaitForSeconds(0.5f);
		
		for(int i = 0; i < 2; i++)
		{
			for(int j = 0; j < 3; j++)
			{
				Angry.renderer.material.mainTextureOffset = new Vector2(0.33333334f * j, -0.5f * i);
				
				//이펙트 내려가는 중일때
				if(i==1 && j==1)
				{
					// On the fifth frame the spear effect appears on its first frame, and the wait
					// drops to 0.1 s.
					Effect.renderer.enabled = true;
					Effect.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
					yield return new WaitForSeconds(0.1f);
				}
				
				//이펙트 내려가면
				else if(i==1 && j==2)
				{
					// The sixth frame's reaction depends on textState. At 0, OnuleBox shows
					// surprise. At 2, OnuleBox points at the wall and textState moves to 3. Any
					// other value only plays the effect frame.
					if(Stage11InterAction.textState==0)	//온울라-테러 대화 중이면
					{
						_onuleBox.SendMessage("CallOnuleSurprise", SendMessageOptions.DontRequireReceiver);	//온울라가 놀라는 걸로
						SoundController.PlaySound (SoundController.SpearDown);
					}
					else if(Stage11InterAction.textState==2)//온울라-문 대화 중이면
					{
						SoundController.PlaySound (SoundController.SpearDown);
						_onuleBox.SendMessage("CallPointWall", SendMessageOptions.DontRequireReceiver);						//문 갈가리는 것으로
						// Once textState is 3, later idle cycles no longer switch to the helpless
						// pose.
						Stage11InterAction.textState=3;
					}
					
					// The second effect frame shows for 0.1 s and is then hidden, so the two
					// effect frames together take the 0.2 s of a normal frame.
					Effect.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
					yield return new WaitForSeconds(0.1f);
					Effect.renderer.enabled = false;
				}
				else
				{
					Effect.renderer.enabled = false;
					yield return new WaitForSeconds(0.2f);
				}
			}
		}
		
		//창이 올라가면 대기 에니메이션 콜
		Angry.renderer.enabled = false;
		// This is the last step, so when CallGuardIdle's StopAllCoroutines ends this coroutine,
		// nothing is cut off.
		CallGuardIdle();
	}
	
	void CallGuardHelpless()				//난감한 표정 콜
	{
		Stage11InterAction._moveArea.collider.enabled = false;
		StopAllCoroutines();		//모든 에니매이션 콜 종료

		Idle.renderer.enabled = false;
		Helpless.renderer.enabled = true;
		Hand.renderer.enabled = false;
		Hand2.renderer.enabled = false;
		Point.renderer.enabled = false;
		Point2.renderer.enabled = false;
		Move.renderer.enabled = false;
		StartCoroutine(GuardHelplessAni());	//난감한 표정 콜
	}
	
	IEnumerator GuardHelplessAni()			//프레임당 번호
	{
		// Twelve frames, four columns by three rows (u steps of 0.25, v steps of -1/3), at 0.2 s
		// each.
		for(int i = 0; i < 3; i++)
		{
			for(int j = 0; j < 4; j++)
			{
				// At the eleventh frame the guard goes back to idle, which hides the Helpless
				// renderer, so the last frames are never seen.
				if(i==2 && j==2)
					CallGuardIdle();
				
				Helpless.renderer.material.mainTextureOffset = new Vector2(0.25f * j, -0.33333334f * i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		
	}
	
	void CallGuardPointWall()	//배에 테러범을 가리킴
	{
		StopAllCoroutines();		//모든 에니메이션 콜 종료

		Idle.renderer.enabled = false;
		Hand.renderer.enabled = false;
		Hand2.renderer.enabled = false;
		Helpless.renderer.enabled = false;
		Point.renderer.enabled = false;
		Point2.renderer.enabled = false;
		Move.renderer.enabled = false;
		StartCoroutine(GuardPointWallAni());	//배에 테러범을 가리키는 에니매이션 콜
			
		// textState becomes 3 as soon as this call is made, not when the pointing finishes.
		Stage11InterAction.textState = 3;
	}
	
	IEnumerator GuardPointWallAni()					//프레임당 번호
	{
		// Sequence: two Hand frames from half-width columns, three Hand2 frames, and three Point
		// frames with the last held for 0.4 s. The Hand2 frames then play in reverse, for 2.4
		// seconds in all.
		Hand.renderer.enabled = true;
		Hand.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand.renderer.enabled = false;
		
		Hand2.renderer.enabled = true;
		Hand2.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.enabled = false;
		
		Point.renderer.enabled = true;
		Point.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Point.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Point.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.4f);
		Point.renderer.enabled = false;
		
		Hand2.renderer.enabled = true;
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.enabled = false;
		
		_onuleBox.SendMessage("CallAgree", SendMessageOptions.DontRequireReceiver);	//편들어주기ㅋ
		// The mini-game starter and the move area become clickable again only after the whole
		// gesture has played.
		_miniGameStarter.collider.enabled = true;			//미니 게임 가능하게
		Stage11InterAction._moveArea.collider.enabled = true;
		
		CallGuardIdle();	//대기 에니메이션 콜
	}
	
	void CallGuardPointDoor()				//문을 가리키는 에니매이션
	{
		StopAllCoroutines();		//모든 에니메이션 콜 종료

		Idle.renderer.enabled = false;
		Hand.renderer.enabled = false;
		Hand2.renderer.enabled = false;
		Helpless.renderer.enabled = false;
		Point.renderer.enabled = false;
		Point2.renderer.enabled = false;
		Move.renderer.enabled = false;
		StartCoroutine(GuardPointDoorAni());	//문을 가리키는 에니매이션 콜
	}
	
	/// <summary>
	/// Uses the same frames and timing as the wall gesture, but with Point2, and it leaves
	/// textState unchanged.
	/// </summary>
	IEnumerator GuardPointDoorAni()					//문을 가리키는 에니매이션 프레임당 번호
	{
		Hand.renderer.enabled = true;
		Hand.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand.renderer.enabled = false;
		
		Hand2.renderer.enabled = true;
		Hand2.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.enabled = false;
		
		Point2.renderer.enabled = true;
		Point2.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Point2.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Point2.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.4f);
		Point2.renderer.enabled = false;
		
		Hand2.renderer.enabled = true;
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.6666667f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0.33333334f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		Hand2.renderer.enabled = false;
		
		_onuleBox.SendMessage("CallAgree", SendMessageOptions.DontRequireReceiver);	//편들어주기ㅋ
		// CallAgree and CallGateOpen match method names in Stage11InterAction. The gate message
		// goes out right after the agree message, in the same frame.
		_onuleBox.SendMessage("CallGateOpen", SendMessageOptions.DontRequireReceiver);	//문 열어주기
		Stage11InterAction._moveArea.collider.enabled = true;
		
		CallGuardIdle();
	}
}
