/*
 * Turns each tap on a stage scene into game reactions. Update watches the left mouse button, and
 * when input is open, a new press goes to _OnMouseDown. That method casts a ray from the object
 * named Camera and dispatches on the hit object's tag and name. Most reactions are SendMessage
 * calls to the OnuleBox object, to the hit object itself or to a few UI objects, plus
 * SoundController calls. Cases shared by every stage run first, then one branch chosen by the
 * stage number. The statics hit, ScreenPos, control and control2 are shared with other classes,
 * and two coroutines show pickup effects for one second at the latest hand position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// One instance per stage scene; the Stage value set on it decides which branch of _OnMouseDown
/// runs.
/// </summary>
public class StageManager : MonoBehaviour
{
	//공유 변수, 함수들
	
	public static RaycastHit hit;
	/// <summary>
	/// Ray from subCamera through the tap point; the static hit above receives its raycast result
	/// and stays readable by other classes until the next tap.
	/// </summary>
	private Ray ray;
	
	/// <summary>
	/// Set per scene in the Inspector; Awake copies it into StageInfo, and _OnMouseDown tests Stage
	/// for stages 1 to 10 but StageInfo for stages 11 to 14.
	/// </summary>
	public int Stage;
	/// <summary>
	/// Static so other scripts can read the current stage without holding a reference to this
	/// component.
	/// </summary>
	public static int StageInfo;
	
	/// <summary>
	/// World position of the latest tap that hit a collider, taken from the main camera at screen
	/// depth 0; a tap that hits nothing leaves the old value.
	/// </summary>
	public static Vector3 ScreenPos;
	
	/// <summary>
	/// Object tagged OnuleBox, found in Start; most stage cases send their messages and play audio
	/// here, so a scene without it throws on those taps.
	/// </summary>
	GameObject Onule;
	/// <summary>
	/// Found by name in Start; a Stage3_Goat tap animates this object rather than the goat that was
	/// hit.
	/// </summary>
	GameObject _goatHowl;
	GameObject _hintPopup;
	
	/// <summary>
	/// Tap gate: 0 lets the next press through, 1 marks a press or hold, and 2 stops a release from
	/// reopening the gate; Awake clears it for each stage.
	/// </summary>
	public static int control=0;
	/// <summary>
	/// Any value other than 0 makes Update skip all mouse handling. The Stage 7 bandit taps set it
	/// to 2, and Awake is where this class sets it back to 0.
	/// </summary>
	public static int control2=0;
	
	//진입한 스테이지의 번호
	void Awake()
	{
		// Awake runs before any Start in the loaded scene, so other scripts can read StageInfo
		// from their own Start.
		StageInfo = Stage;
		
		// Frees managed memory and assets no longer referenced, so leftovers from the previous
		// scene do not stay loaded into this stage.
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		
		// Tap raycasts use this object's camera, not the main camera; ScreenPos, by contrast,
		// comes from the main camera.
		subCamera = GameObject.Find("Camera");
		
		// Unity only applies targetFrameRate while vSyncCount is 0, so both are set together to
		// cap the stage at 30 frames per second.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 30;
		
		// Static fields keep their values across scene loads, so both gates are cleared here;
		// without this, a control2 of 2 left from Stage 7 would lock taps in the next scene.
		control=0;
		control2=0;
	}
	// Use this for initialization
	void Start ()
	{	
		// Stops the device screen from dimming during play, which would otherwise happen after a
		// while without touch input.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Each lookup assumes the object exists in this scene. A missing one leaves null, which
		// throws when its case is tapped, and a missing particle object throws in the lines just
		// below.
		Onule = GameObject.FindWithTag("OnuleBox");
		_goatHowl = GameObject.Find("Goat_Howl");
		_hintPopup = GameObject.Find("UI_HintPopUpBg2");
		_uiOptionTabBox = GameObject.Find("UI_OptionTabBox");
		_bag = GameObject.FindWithTag("Bag");
		_onule = GameObject.FindWithTag("Onule");
		_particleItemGet1 = GameObject.Find("Particle_ItemGet");
		_particleItemGet2 = GameObject.Find("holyFlash");
		
		// Both pickup effects start hidden; GetParticle turns them on for one second at a hand
		// position.
		_particleItemGet1.particleEmitter.emit = false;
		_particleItemGet2.SetActive(false);
	}	
	
	// Update is called once per frame
	void Update ()
	{
		// Escape is checked before the control2 lock, so quitting still works while taps are
		// blocked.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
			FlurryAndroid.onEndSession();
		}
			if(control2 == 0)
			{
				// A press is dispatched only while control is 0, so each press reaches
				// _OnMouseDown at most once. Example: press (0 becomes 1, dispatch), hold (stays
				// 1), release (back to 0), and the next press dispatches again.
				if(Input.GetMouseButtonDown(0)&&control==0)
				{
					control=1;
					_OnMouseDown(Input.mousePosition);
					// hit is the static field that _OnMouseDown just filled; after a miss its
					// transform is null, so nothing is logged.
					if(hit.transform != null)
					{
						Debug.Log(hit.transform.name);
					}
				}
				// GetMouseButton is also true on the press frame, so control stays 1 on every
				// frame the button is held.
				if(Input.GetMouseButton(0))
				{
					control=1;
				}
				else if(Input.GetMouseButtonUp(0)&&control!=2)
				{
					// A release reopens the gate unless control is 2, in which case taps stay
					// blocked until some other code changes control.
					control=0;
				}
			}
	}
	
	
	//눌렀을 때
	void _OnMouseDown(Vector3 mousePos)
	{
		
	
			
			// Handles one tap: cast the ray, run the shared tag and name cases, then one stage
			// branch. An object can match both a tag case and a name case, and within a stage both
			// switches run, so their effects add up.
			if (OnuleController.playerControl == 3)
			{
				// With 3 the player's control is locked, so the tap is not cast at all.
				return;
			}	
			else
			{
				// Only colliders visible to subCamera's camera can be tapped.
				ray = subCamera.camera.ScreenPointToRay(mousePos) ;

				
				//디버그 광선 그리기
				Debug.DrawRay(ray.origin, ray.direction * 60, Color.red, 5);
			}
			
			// Physics.Raycast always writes its out argument, so a miss replaces the static hit
			// with an empty result whose transform is null.
			if (Physics.Raycast (ray, out hit, Mathf.Infinity)) 
			{		
				//메인 카메라에서 마우스 포지션에 대한 오브젝트 좌표 얻어내기
				ScreenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));				

			}
			
			// Without this return, every switch below would throw on hit.transform when the tap
			// lands on empty space.
			if (hit.transform == null)
			{
				return;
			}
			
			//상시 이펙트
			switch (hit.transform.tag)
			{				
				//힌트창
				case "Hint":
				{		
					// Any Hint-tagged object animates and plays the button sound, and any
					// PopUp-tagged object only animates. DontRequireReceiver makes the send do
					// nothing when no script on the target has the method.
					hit.transform.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
					SoundController.PlaySound(SoundController.UI_Button1);					
					break;
				}
				//아이템창
				case "PopUp":
				{
					hit.transform.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
					break;
				}
			}
			
			switch(hit.transform.name)
			{
				//가방
				case "Bag":
				{	
					// The Bag name animates the object tagged Bag that Start found, not the hit
					// object itself.
					_bag.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_Option":
				{	
					// Every option-panel part sends TextureChangeDown to the one UI_OptionTabBox
					// object, whichever part was hit.
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_OptionPrev":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_OptionBox":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_Option_Music_On":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_Option_Music_Off":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_Option_Sound_On":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_Option_Sound_Off":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_OptionExit":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
				case "UI_OptionResume":
				{	
					_uiOptionTabBox.SendMessage("TextureChangeDown", SendMessageOptions.DontRequireReceiver);			
					break;
				}
			}

			//스테이지 1.
			if(Stage == 1)
			{
				//상시 이펙트
				switch (hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						// Each stage passes its own weather clip to BGMChanger with the icon:
						// windy in stages 1 and 2, sunny in 3 to 5, rainy in 6, foggy in 7 and 8,
						// snowing in 9 and cloudy in 10.
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_windy);			
						break;
					}
					//매뉴얼
					case "UI_Manual":
					{
						// In stage 1, closing the manual also plays the button sound; stages 2 and
						// 3 send ManualExit without it.
						Onule.SendMessage("ManualExit", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound(SoundController.UI_Button1);		
						break;
					}
					//하늘배경
					case "BG_SkyWind":
					{
						// Background props pass only themselves to PlaySound2 and send no message.
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//토네이도 배경
					case "BG_TwisterMain":
					{
						SoundController.PlaySound2(hit.transform);
						break;
					}
				}
								
				// Stage 1 checks names first, then tags.
				switch (hit.transform.tag)
				{
					//요정.
					case "Stage1_Fairy01":
					{
						// Each fairy plays the shared dance clip, then PlaySound2 with itself,
						// then animates.
						SoundController.PlaySound(SoundController.FairyDance3);	
						SoundController.PlaySound2(hit.transform);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
						break;
					}
					case "Stage1_Fairy02":
					{
						SoundController.PlaySound(SoundController.FairyDance3);	
						SoundController.PlaySound2(hit.transform);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
						break;
					}
					case "Stage1_Fairy03":
					{
						SoundController.PlaySound(SoundController.FairyDance3);	
						SoundController.PlaySound2(hit.transform);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
						break;
					}
					//가뭄나무.
					case "Stage1_DryTree":
					{
						SoundController.PlaySound2(hit.transform);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);		
						break;
					}
					case "Stage1_DustGrave":
					{
						// The grave reacts only while DustGraveScript._grave is false; once that
						// flag is true, taps on it do nothing here.
						if(DustGraveScript._grave == false)
						{
							hit.transform.SendMessage("EnableDustGrave", SendMessageOptions.DontRequireReceiver);	
							hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);		
						}
						break;
					}
					//이동지점으로(를) 통과.
					case "Stage1_MoveArea":
					{	
						// SendMove plus Onule's own AudioSource is the usual reaction to a
						// walkable or collectable spot; many later cases repeat it, some without
						// the sound.
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					//이동지점으로(를) 통과.
					case "Stage1_TwisterEventTriger":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}	
					case "UI_Glove":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
					    break;
					}
				}
			}
			
			//스테이지 2.
			else if(Stage == 2)
			{
				switch (hit.transform.tag)
				{
					//요정.
					case "Stage2_Fairy":
					{
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						SoundController.PlaySound(SoundController.FairyDance3);					
						break;
					}
					//이동지점으로(를) 통과.
					case "Stage2_MoveArea":
					{
						// _LayerMoveStage chooses the message: 0 sends SendMove, 1 sends
						// CallLayer1RE and 2 sends CallLayer2RE. Any other value sends nothing and
						// plays nothing.
						if (Stage2Interaction._LayerMoveStage == 0)	
					{
								Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
					}
					else if (Stage2Interaction._LayerMoveStage == 1)
					{
							Onule.SendMessage("CallLayer1RE", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
					}
					else if (Stage2Interaction._LayerMoveStage == 2)
					{
							Onule.SendMessage("CallLayer2RE", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
					}						
					break;
					}		

				}	
				
				//상시 이펙트
				switch (hit.transform.name)
				{		
				//날씨정보
				case "UI_Weather_Main":
				{
					SoundController.BGMChanger(hit.transform, VoiceSource.weather_windy);			
					break;
				}
				//매뉴얼
				case "UI_Manual":
				{
					Onule.SendMessage("ManualExit", SendMessageOptions.DontRequireReceiver);	
					break;
				}
				//구름
				case "BG_CloudLeft":
				{
					// Both clouds send OnulePoint to Onule rather than animating themselves.
					Onule.SendMessage("OnulePoint", SendMessageOptions.DontRequireReceiver);	
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//구름
				case "BG_CloudRight":
				{
					Onule.SendMessage("OnulePoint", SendMessageOptions.DontRequireReceiver);	
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//산
				case "BG_Mountain":
				{
					// BG_Mountain sends CallAnimation to Onule, not to the mountain.
					Onule.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//무지개 1
				case "MoveLayer1":
				{
					// For MoveLayer1 and BG_Bubble, layer stage 1 matches no branch. The audio
					// lines after the if chain still run for every layer stage.
					if (Stage2Interaction._LayerMoveStage == 0)	
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
					}
					else if (Stage2Interaction._LayerMoveStage == 2)
					{	
						Onule.SendMessage("CallLayer2_1RE", SendMessageOptions.DontRequireReceiver);	
					}
					Onule.audio.Play();
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//민들레홀씨
				case "BG_Bubble":
				{
					if (Stage2Interaction._LayerMoveStage == 0)	
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
					}
					else if (Stage2Interaction._LayerMoveStage == 2)
					{	
						Onule.SendMessage("CallLayer2_1RE", SendMessageOptions.DontRequireReceiver);	
					}
					Onule.audio.Play();
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//무지개 2
				case "MoveLayer2":
				{
					// For MoveLayer2 and BG_Rose, layer stage 1 sends CallLayer1_2 and layer stage
					// 2 sends nothing; sound plays in every case.
					if (Stage2Interaction._LayerMoveStage == 0)	
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
					}
					else if (Stage2Interaction._LayerMoveStage == 1)
					{	
						Onule.SendMessage("CallLayer1_2", SendMessageOptions.DontRequireReceiver);	
					}
					Onule.audio.Play();
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//장미
				case "BG_Rose":
				{
					if (Stage2Interaction._LayerMoveStage == 0)	
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
					}
					else if (Stage2Interaction._LayerMoveStage == 1)
					{	
						Onule.SendMessage("CallLayer1_2", SendMessageOptions.DontRequireReceiver);	
					}
					Onule.audio.Play();
					SoundController.PlaySound2(hit.transform);
					break;
				}
				//이동지점
				case "MoveArea2":
				{
					// MoveArea2 maps all three layer stages: 0 to SendMove, 1 to CallLayer1_3 and
					// 2 to CallLayer2_1. It plays only Onule's audio, with no PlaySound2.
					if (Stage2Interaction._LayerMoveStage == 0)	
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
					}
					else if (Stage2Interaction._LayerMoveStage == 1)
					{	
						Onule.SendMessage("CallLayer1_3", SendMessageOptions.DontRequireReceiver);	
					}
					else if (Stage2Interaction._LayerMoveStage == 2)
					{	
						Onule.SendMessage("CallLayer2_1", SendMessageOptions.DontRequireReceiver);	
					}
					Onule.audio.Play();				
					break;
				}
				//데이지
				case "BG_Daisy":
				{
					// BG_Daisy uses the same mapping as the Stage2_MoveArea tag and adds
					// PlaySound2.
					if (Stage2Interaction._LayerMoveStage == 0)	
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						
					}
					else if (Stage2Interaction._LayerMoveStage == 1)
					{	
						Onule.SendMessage("CallLayer1RE", SendMessageOptions.DontRequireReceiver);	
					}
				
					else if (Stage2Interaction._LayerMoveStage == 2)
					{
						Onule.SendMessage("CallLayer2RE", SendMessageOptions.DontRequireReceiver);	
					}
					Onule.audio.Play();
					SoundController.PlaySound2(hit.transform);
					break;
				}
				
				
				}
			}
			
			//스테이지 3.
			else if(Stage == 3)
			{
				// Stage 3 checks names first, then tags.
				switch(hit.transform.name)
				{
					//상시 이펙트
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_sunny);			
						break;
					}
					case "PurchaseNo":
					{
						break;
					}
					case "PurchaseYes":
					{
						break;
					}
					//매뉴얼
					case "UI_Manual":
					{
						Onule.SendMessage("ManualExit", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//오른쪽 끝부분으로 이동
					case "NextScene":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}			
					case "UI_DropGrass1":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "UI_DropGrass2":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "UI_DropGrass3":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "UI_TextBG":
					{	
						// UI_TextBG closes the stage's text box, but the message name varies by
						// stage: CallTextOff in 3 and 5, TextEventOff in 7, 8 and 11 to 14, and
						// UITextBGOff in 9 and 10.
						Onule.SendMessage("CallTextOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
					case "BG_Grass4":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "BG_Grass5":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "BG_Grass10":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					//호박
					case "UI_DropPumpkin01":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "UI_DropPumpkin02":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}		
					//책
					case "Books":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//참나무
					case "Oak_Tree":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "Pavilion":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}		
					
				}
				
				switch(hit.transform.tag)
				{	
					case "Stage3_Pumpkin_L_Leaf":
					{		
						// Both pumpkin leaves animate and send SendMove, without Onule's audio.
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "Stage3_Pumpkin_R_Leaf":
					{		
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "Stage3_Goat_Howl":
					{		
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);					
						SoundController.PlaySound(VoiceSource.goat);	
						break;
					}
					//Grass.
					case "Stage3_Grass1":
					{		
						// The grass tags send SendMove only, with no sound.
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);		
						break;
					}
					case "Stage3_Grass2":
					{		
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);			
						break;
					}
					case "Stage3_Grass3":
					{		
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					case "Stage3_MoveArea":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					//달팽이 연출.
					case "Stage3_SnailBox":
					{		
						// The snail box receives AniPlay, unlike the other animated props, which
						// receive CallAnimation.
						hit.transform.SendMessage("AniPlay", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						break;
					}		
					//장승 터치.
					case "JangSang":
					{		
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					//염소.
					case "Stage3_Goat":
					{		
						// A goat tap animates the separate Goat_Howl object and plays two clips,
						// the goat voice and GoatHowl. A Stage3_Goat_Howl tap animates the hit
						// object and plays only the voice.
						_goatHowl.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound(VoiceSource.goat);	
						SoundController.PlaySound(SoundController.GoatHowl);	
						break;
					}
				}	
			}
			
			//스테이지 4.
			else if(Stage == 4)
			{
				switch (hit.transform.tag)
				{
					//요정.
					case "Stage4_Fairy":
					{		
						// MoveArea, MoveAreaEvent and Stage4_Cactus all move Onule with sound;
						// only the cactus also calls PlaySound2.
						SoundController.PlaySound(SoundController.FairyDance3);	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//이동 지점으로(를) 통과.
					case "MoveArea":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "MoveAreaEvent":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "Stage4_Cactus":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						SoundController.PlaySound2(hit.transform);
						break;
					}
				}
				
				//상시 이펙트
				switch (hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_sunny);			
						break;
					}
					case "UI_NiddleDrop":
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "Smoke1":
					{	
						// Both smoke objects play the chimney clip, then PlaySound2 with
						// themselves.
						SoundController.PlaySound(SoundController.Chimney);	
						SoundController.PlaySound2(hit.transform);
						break;
					}	
					case "Smoke2":
					{	
						SoundController.PlaySound(SoundController.Chimney);			
						SoundController.PlaySound2(hit.transform);
						break;
					}		
				}
			}
			
			//스테이지 5.
			else if(Stage == 5)
			{
				// Stage 5 checks names first, then tags.
				switch(hit.transform.name)
				{
					//상시 이펙트
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_sunny);			
						break;
					}
					//함정 터치.
					case "Tiger_Trap":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					//대나무 터치.
					case "UI_Bambus_1":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					//대나무 터치.
					case "UI_Bambus_2":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}	
					//새.
					case "Acari01":
					{	
						// Acari01 and Acari03 play AcariJump1 and Acari02 plays AcariJump2; each
						// then moves Onule with sound.
						SoundController.PlaySound(SoundController.AcariJump1);
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "Acari02":
					{	
						SoundController.PlaySound(SoundController.AcariJump2);
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "Acari03":
					{	
						SoundController.PlaySound(SoundController.AcariJump1);
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//마늘 획득.
					case "UI_Garlic":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();							
						break;
					}
					//작은 돌맹이
					case "UI_SmallStone":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();						
						break;
					}
						//작은 돌맹이
					case "UI_SmallStone2":
					{	
						// SmallStoneAct is sent only while Stage5Interect._lotusTalkState is true;
						// the pebble voice plays either way.
						if(Stage5Interect._lotusTalkState == true)
						{
							Onule.SendMessage("SmallStoneAct", SendMessageOptions.DontRequireReceiver);
						}
						SoundController.PlaySound(VoiceSource.pebble);
						break;
					}
					case "UI_Rope":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();						
						break;
					}
					//오른쪽 끝부분으로 이동
					case "NextScene":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "UI_TextBG":
					{	
						Onule.SendMessage("CallTextOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
				}
				
				switch (hit.transform.tag)
				{
					//이동지점으로(를) 통과.
					case "MoveArea":
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();	
						break;
					}
					//나무
					case "Obj_Tree1":
					{		
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						Onule.audio.Play();	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//나무 - 연잎
					case "Obj_Tree2":
					{		
						// _lotusEmotion chooses the reaction: 0 moves Onule with sound, 1 sends
						// LotusTouch and 2 sends LotusDisAgree. Any other value sends nothing, and
						// PlaySound2 runs in every case.
						Debug.Log(Stage5Interect._lotusEmotion);
						if(Stage5Interect._lotusEmotion == 0)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
							Onule.audio.Play();
							Debug.Log("emotion 0");
						}					
						else if(Stage5Interect._lotusEmotion == 1)
						{
							Onule.SendMessage("LotusTouch", SendMessageOptions.DontRequireReceiver);
						}					
						else if(Stage5Interect._lotusEmotion == 2)
						{
							Onule.SendMessage("LotusDisAgree", SendMessageOptions.DontRequireReceiver);
						}
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//가시나무.
					case "Obj_Tree3":
					{		
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						SoundController.PlaySound2(hit.transform);
						break;
					}		
					
				}
				
			}		
			//스테이지 6.
			else if(Stage == 6)
			{
				switch (hit.transform.tag)
				{
					//이동지점으로(를) 통과.
					case "MoveArea":
					{
						// In stage 6, MoveArea, MudMoveArea and UI_Linen move Onule without
						// playing its audio.
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
				}
				
				//상시 이펙트
				switch (hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_rainy);			
						break;
					}
					//진흙공간으로(를) 통과.
					case "MudMoveArea":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//동이 버섯.
					case "Mushroom01":
					{	
						// Each mushroom animates itself, then plays PlaySound2 and the Mushroom
						// clip.
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						SoundController.PlaySound(SoundController.Mushroom);				
						break;
					}
					//동이 버섯.
					case "Mushroom02":
					{	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						SoundController.PlaySound(SoundController.Mushroom);				
						break;
					}
					//동이 버섯.
					case "Mushroom03":
					{	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						SoundController.PlaySound(SoundController.Mushroom);				
						break;
					}
					//동이 버섯.
					case "Mushroom04":
					{	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						SoundController.PlaySound(SoundController.Mushroom);				
						break;
					}
					//좌측 살수차.
					case "Sprinkler_Left":
					{	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);					
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//우측 살수차.
					case "Sprinkler_Right":
					{	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);				
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//성스러운 나무.
					case "HolyTree":
					{	
						// HolyTree sends TouchHolyTree to Onule instead of animating the tree.
						Onule.SendMessage("TouchHolyTree", SendMessageOptions.DontRequireReceiver);				
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//날아가는 천.
					case "HolyTree_Linen_Left":
					{	
						Onule.SendMessage("LinenDrop", SendMessageOptions.DontRequireReceiver);
						// Raycasts skip disabled colliders, so later taps pass through the cloth
						// and LinenDrop is not sent again from here while it stays off.
						hit.transform.collider.enabled = false;
						break;
					}
					case "UI_Linen":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}					
				}
				
			}		
			//스테이지 7.
			else if(Stage == 7)
			{
				// With playerControl 1, Stage 7 casts the same ray again, which gives the same
				// hit.
				if(OnuleController.playerControl == 1)
				{
					ray = subCamera.camera.ScreenPointToRay(mousePos);
					if (Physics.Raycast (ray, out hit, Mathf.Infinity)) 
					{
					}
				}
				
				// Stage 7 handles the MoveArea tag before its name cases.
				switch (hit.transform.tag)
				{
					//이동지점으로(를) 통과.
					case "MoveArea":
					{
						// In stage 7, none of the move cases play Onule's audio, unlike most
						// stages.
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
				}
				
				//상시 이펙트
				switch (hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_foggy);			
						break;
					}
					//이동지점으로(를) 통과.
					case "ClimbArea":
					{	
						// climbState 0 sends SendMove and 1 sends CallClimbAni2; other values do
						// nothing.
						if(Stage7Interaction.climbState==0)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						}
						else if(Stage7Interaction.climbState==1)
						{
							Onule.SendMessage("CallClimbAni2", SendMessageOptions.DontRequireReceiver);	
						}
						break;
					}
					//안장획득.
					case "UI_Saddle":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//말
					case "Horse":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//안장
					case "Saddle":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//반짝이
					case "Effect_Twincle":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//도둑
					case "Bandit_Hammer_Smile":
					{	
						// Only while Stage7Interaction._climb is true does a bandit tap start
						// CallThrowAni. It also sets control2 to 2, so Update ignores every later
						// press until control2 is reset. PlaySound2 runs either way.
						if(Stage7Interaction._climb == true)
						{
							control2 = 2;
							// SendMessage on a component reaches every script on the same
							// GameObject, so this reaches the same receivers as sending to Onule
							// directly.
							Onule.GetComponent<Stage7Interaction>().SendMessage("CallThrowAni", SendMessageOptions.DontRequireReceiver);
						}
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//도둑
					case "Bandit_Hunter_LOL":
					{	
						if(Stage7Interaction._climb == true)
						{
							control2 = 2;
							Onule.GetComponent<Stage7Interaction>().SendMessage("CallThrowAni", SendMessageOptions.DontRequireReceiver);
						}
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//도둑
					case "Bandit_Shovel_Smile":
					{	
						if(Stage7Interaction._climb == true)
						{
							control2 = 2;
							Onule.GetComponent<Stage7Interaction>().SendMessage("CallThrowAni", SendMessageOptions.DontRequireReceiver);
						}
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//종
					case "Bell01":
					{	
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//용
					case "Dragon":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					
					case "UI_TextBG":
					{	
						Onule.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
					
					case "MoveArea2":
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						break;
					}
				}			
				
			}
			//스테이지 8.
			else if(Stage == 8)
			{
				// Stage 8 dispatches on names only, and Stage8Interaction.onuleCheck decides which
				// spots move Onule.
				switch (hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_foggy);			
						break;
					}
					//반짝이
					case "Effect_Twincle":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "ArrowLeft":
					{	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//이동지점으로(를) 통과.
					case "MoveArea":
					{
						// MoveArea moves Onule when onuleCheck is 1 or 2. MoveArea2, HermitCrab
						// and TrumpetShell1 need exactly 2, and StarFish needs exactly 1. Example:
						// with onuleCheck 1, a MoveArea tap moves Onule but a MoveArea2 tap does
						// nothing.
						if (Stage8Interaction.onuleCheck == 1 || Stage8Interaction.onuleCheck == 2)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						}
						break;
					}
					//이동지점으로(를) 통과.
					case "MoveArea2":
					{
						if (Stage8Interaction.onuleCheck == 2)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						}
						break;
					}
					case "UI_TextBG":
					{	
						Onule.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
					//게
					case "Crab":
					{	
						SoundController.PlaySound(SoundController.Crab);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						// Crab, SeaShell and TrumpetShell2 send CallGetAnim through
						// Stage8Interaction instead of moving Onule.
						Onule.GetComponent<Stage8Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//집게
					case "HermitCrab":
					{			
						SoundController.PlaySound(SoundController.HermitCrab);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						
						if (Stage8Interaction.onuleCheck == 2)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						}
						
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//소라
					case "SeaShell":
					{			
						SoundController.PlaySound(SoundController.SeaShell);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
						Onule.GetComponent<Stage8Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//불가사리
					case "StarFish":
					{			
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						
						if (Stage8Interaction.onuleCheck == 1)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						}
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//나팔고둥
					case "TrumpetShell1":
					{			
						SoundController.PlaySound(SoundController.SeaShell);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						if (Stage8Interaction.onuleCheck == 2)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						}
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//나팔고둥2
					case "TrumpetShell2":
					{			
						SoundController.PlaySound(SoundController.SeaShell);
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						Onule.GetComponent<Stage8Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "Dragon":
					{	

						break;
					}
				}
				
			}
			//스테이지 9.
			else if(Stage == 9)
			{
				switch (hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_snowing);			
						break;
					}
					//천
					case "Linen":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//베틀
					case "Loom":
					{	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//북드랍
					case "UI_ShuttleDrop":
					{	
						Onule.audio.Play();	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//눈사람.
					case "SnowMan":
					{			
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);	
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//연못.
					case "Pond":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//눈신발획득
					case "UI_SnowMan":
					{	
						// Stage 9 gates movement on Stage9Interaction._equipSnowShose; without the
						// shoes, MoveArea, Neili_Cry and Frog_Idle send DisAgree instead.
						if(Stage9Interaction._equipSnowShose == true)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
						}		
						break;
					}
					//이동지점으로(를) 통과.
					case "MoveArea":
					{
						if(Stage9Interaction._equipSnowShose == true)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
						}
						else if(Stage9Interaction._equipSnowShose == false)
						{
							// This send uses the default options, which require a receiver, so
							// Unity logs an error if no script on Onule has DisAgree.
							Onule.SendMessage("DisAgree");	
						}
						break;
					}
					case "Neili_Cry":
					{
						// Neili_Cry needs both flags. With the shoes on but _neiliState false,
						// neither branch runs and the tap does nothing here.
						if(Stage9Interaction._equipSnowShose == true&&Stage9Interaction._neiliState==true)
						{
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
						}
						else if(Stage9Interaction._equipSnowShose == false)
						{
							Onule.SendMessage("DisAgree");	
						}
						break;
					}
					case "Frog_Idle":
					{
						if(Stage9Interaction._equipSnowShose == true)
						{
							// The frog clip and PlaySound2 play whether or not the shoes are on;
							// only the move or DisAgree depends on them.
							SoundController.PlaySound(SoundController.Frog);
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
							Onule.audio.Play();
						}
						else if(Stage9Interaction._equipSnowShose == false)
						{			
							Onule.SendMessage("DisAgree");	
							
							SoundController.PlaySound(SoundController.Frog);
						}
						
						SoundController.PlaySound2(hit.transform);

						
						break;
					}
	
					case "UI_TextBG":
					{	
						Onule.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
					//이동지점으로(를) 통과.
					case "ArrowLeft":
					{
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						break;
					}
					//자작나무.
					case "White_Birch01":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}			
					case "White_Birch02":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}
				}
				
			}
			//스테이지 10.
			else if(Stage == 10)
			{
				switch(hit.transform.name)
				{
					//날씨정보
					case "UI_Weather_Main":
					{
						SoundController.BGMChanger(hit.transform, VoiceSource.weather_cloudy);			
						break;
					}
					//이동지점으로(를) 통과.
					case "MoveArea1":
					{
						// The move cases in stage 10 play Onule's audio first and send SendMove
						// second.
						Onule.audio.Play();	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//이동지점으로(를) 통과.
					case "MoveArea2":
					{
						Onule.audio.Play();	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//이동지점으로(를) 통과.
					case "MoveArea3":
					{
						Onule.audio.Play();	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//우물
					case "Well":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//소나무
					case "Pine_Tree":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}
					//봉이통
					case "Barrel":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}
					case "UI_TextBG":
					{	
						Onule.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
					//도사요정
					case "Taoist Fairy 2":
					{			
						// The Taoist fairy reacts only while talkState2 is 0. TaoistFairy.cry then
						// decides whether PlaySound2 runs, and the move happens regardless of cry.
						if(Stage10Interaction.talkState2 == 0)
						{
							if(TaoistFairy.cry == true)
							{
								SoundController.PlaySound2(hit.transform);
							}
							Onule.audio.Play();
							Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						}
						break;
					}
					//작살통
					case "Bucket_Broken":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//성한통
					case "Bucket_Fine":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//잡초.
					case "Grass02":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//약초.
					case "UI_DropPlant":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//송진 획득.
					case "UI_DropResin":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//송진.
					case "Resin":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//망치 획득.
					case "UI_HammerField":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					//오른쪽 끝부분으로 이동
					case "NextScene":
					{			
						Onule.audio.Play();
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					case "Rock":
					{			
						SoundController.PlaySound2(hit.transform);
						break;
					}

				}
				
			}
			//스테이지 11.
			else if(StageInfo == 11)
			{
				// Stages 11 to 14 test StageInfo rather than Stage; Awake makes the two equal, so
				// they differ only if StageInfo is written elsewhere.
				switch(hit.transform.name)
				{
					case "MoveArea":
					{
						Onule.audio.Play();	
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					case "UI_TextBG":
					{	
						Onule.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);					
						break;
					}
					case "Guard":
					{
						// With textState 2 the guard opens its text through TextEventOn; any other
						// value moves Onule with sound.
						if (Stage11InterAction.textState == 2)
						{
							Onule.SendMessage("TextEventOn", SendMessageOptions.DontRequireReceiver);
						}
						else
						{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);
						Onule.audio.Play();
					}
						break;
					}
					case "MiniGameStarter":
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "Next":
					{
						Onule.SendMessage("SendMove", SendMessageOptions.DontRequireReceiver);	
						Onule.audio.Play();
						break;
					}
					case "UI_Manual":
					{
						// The stage 11 manual hides itself by turning off both its renderer and
						// its collider, so later taps pass through it.
						hit.transform.renderer.enabled = false;
						hit.transform.collider.enabled = false;
						break;
					}
					case "Fairy01":
					{
						// The four stage 11 fairies only play FairyDance4 and are not animated
						// here.
						SoundController.PlaySound(SoundController.FairyDance4);
						break;
					}
					case "Fairy02":
					{
						SoundController.PlaySound(SoundController.FairyDance4);
						break;
					}
					case "Fairy03":
					{
						SoundController.PlaySound(SoundController.FairyDance4);
						break;
					}
					case "Fairy04":
					{
						SoundController.PlaySound(SoundController.FairyDance4);
						break;
					}
				}
			}
			else if(StageInfo == 12)
			{
				switch(hit.transform.name)
				{
					case "Guard":
					{
						Onule.SendMessage("TextEventOn", SendMessageOptions.DontRequireReceiver);
						break;
					}
					case "UI_TextBG":
					{
						Onule.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					case "NextScene":
					{
						// In stages 12 and 13, NextScene sends GoNext rather than SendMove.
						Onule.SendMessage("GoNext", SendMessageOptions.DontRequireReceiver);	
						break;
					}
				}
			}
			else if(StageInfo == 13)
			{
				switch(hit.transform.name)
				{
					case "Guard":
					{
						Onule.SendMessage("TextEventOn", SendMessageOptions.DontRequireReceiver);
						break;
					}
					case "UI_TextBG":
					{
						Onule.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);	
						break;
					}
					case "NextScene":
					{
						Onule.SendMessage("GoNext", SendMessageOptions.DontRequireReceiver);	
						break;
					}
				}
			}
			else if(StageInfo == 14)
			{
				switch(hit.transform.name)
				{
					case "UI_TextBG":
					{
						// Beyond the shared cases, stage 14 reacts only to UI_TextBG.
						Onule.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);	
						break;
					}
				}
			}
	}
	//이펙트 등장 위치
	void CallGetItemPos(GameObject _item)
	{
		// Places the item relative to _lastHand, which only CallGetParticle sets, so that must run
		// first or this throws on a null hand.
		StartCoroutine(GetItemPos(_item));
	}
	//이펙트 등장 위치
	IEnumerator GetItemPos(GameObject _item)
	{	
		// Stage 1 shows the item's own renderer at x minus 0.2; other stages show its first
		// child's renderer at x minus 0.4, so those items need a child with a renderer. Example: a
		// hand at (1.0, 2.0) gives (0.8, 2.4, -20) in stage 1 and (0.6, 2.4, -20) elsewhere.
		if (StageInfo == 1)
		{
			_item.transform.position = new Vector3(_lastHand.transform.position.x - 0.2f, _lastHand.transform.position.y + 0.4f, -20.0f);
			_item.renderer.enabled = true;
			// The item is visible for one second, then hidden but left at its new position.
			yield return new WaitForSeconds(1f);
		 	_item.renderer.enabled = false;		
		}
		else if (StageInfo != 1)
		{
			_item.transform.position = new Vector3(_lastHand.transform.position.x - 0.4f, _lastHand.transform.position.y + 0.4f, -20.0f);
			_item.transform.GetChild(0).renderer.enabled = true;
			yield return new WaitForSeconds(1f);
		 	_item.transform.GetChild(0).renderer.enabled = false;		
		}
	}	
	
	//이펙트 등장
	void CallGetParticle(Transform _hand)
	{
		// Stores the hand for later CallGetItemPos calls before the effect starts.
		_lastHand = _hand;
		StartCoroutine(GetParticle(_hand));
	}
	//이펙트 등장
	IEnumerator GetParticle(Transform _hand)
	{	
		// Both effects are single shared objects, so overlapping calls move the same pair, and the
		// first coroutine to finish turns them off for all.
		_particleItemGet1.transform.position = _hand.transform.position;
		_particleItemGet2.transform.position = _hand.transform.position;
		
		// _particleItemGet1 uses the legacy ParticleEmitter emit flag, while _particleItemGet2 is
		// shown and hidden by activating its whole GameObject.
		_particleItemGet1.particleEmitter.emit = true;
		_particleItemGet2.SetActive(true);
		yield return new WaitForSeconds(1f);
		
		_particleItemGet1.particleEmitter.emit = false;
		_particleItemGet2.SetActive(false);
	}	
	//이펙트 변수
	public static GameObject _particleItemGet1;
	/// <summary>
	/// Static and assigned in Start, so the most recent StageManager to run Start decides which
	/// objects these point to.
	/// </summary>
	public static GameObject _particleItemGet2;
	
	/// <summary>
	/// Static, assigned in Awake from the object named Camera; every tap ray is cast from its
	/// camera.
	/// </summary>
	public static GameObject subCamera;
	/// <summary>
	/// Hand from the latest CallGetParticle; null until that has run.
	/// </summary>
	Transform _lastHand;
	
	/// <summary>
	/// Found in Start and used as the receiver for option-panel taps.
	/// </summary>
	GameObject _uiOptionTabBox;
	GameObject _bag,_onule;
	
 }
