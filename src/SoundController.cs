using UnityEngine;

// 시작 (스토리를 포함한 모든 스테이지 씬의 시작에 구성된 카메라의 사운드컨트롤러 에서 실행됨)
// 전체 사운드 - 상단에서 클립을 불러옴
// 클립마다 지정한 public static AudioClip (객체, 또는 값) 에 리소스의 사운드 파일 경로를 넣어 실행할 때 불러옴
// 스테이지 넘버에 따라 해당 스테이지에서 쓰는 클립만 추가로 불러옴

public class SoundController : MonoBehaviour
{
	/// <summary>
	/// 죽는 소리
	/// </summary>
	public static AudioClip AcariDie;
	/// <summary>
	/// 화난 호랑이 울음
	/// </summary>
	public static AudioClip AngryBreath;
	/// <summary>
	/// 나무 활 발사음 1
	/// </summary>
	public static AudioClip Arrow1;
	/// <summary>
	/// 나무 활 발사음 2
	/// </summary>
	public static AudioClip Arrow2;
	/// <summary>
	/// 가방 여는 소리
	/// </summary>
	public static AudioClip BagOpen;
	/// <summary>
	/// 가방 닫는 소리
	/// </summary>
	public static AudioClip BagClose;
	/// <summary>
	/// 종 떨어지는 소리
	/// </summary>
	public static AudioClip BellDrop;
	/// <summary>
	/// 굴뚝 파괴하는 음
	/// </summary>
	public static AudioClip Chimney;
	/// <summary>
	/// 각종 미니게임 성공 시 나오는 음
	/// </summary>
	public static AudioClip Correct;
	/// <summary>
	/// 비천도-금사칼 이 베이는 소리
	/// </summary>
	public static AudioClip DaggerSlash;
	/// <summary>
	/// 이무기의 활맞는 부분에서 나오는 소리
	/// </summary>
	public static AudioClip DragonArrowHit;
	/// <summary>
	/// 장비 장착 1
	/// </summary>
	public static AudioClip Equip1;
	/// <summary>
	/// 선녀 춤추는 사운드 1~4 까지 반복 재생되며 스테이지마다 다르다.
	/// </summary>
	public static AudioClip FairyDance1;
	/// <summary>
	/// Loaded together with FairyDance1 as a set of four, in stages 1, 2, 4 and 11.
	/// </summary>
	public static AudioClip FairyDance2;
	public static AudioClip FairyDance3;
	public static AudioClip FairyDance4;
	/// <summary>
	/// 호랑이 화난 울음소리
	/// </summary>
	public static AudioClip GuardAngry;
	/// <summary>
	/// 아이템 모으는 소리
	/// </summary>
	public static AudioClip ItemGet;
	/// <summary>
	/// 아이템 조합 소리
	/// </summary>
	public static AudioClip ItemMix;
	/// <summary>
	/// 첫 스테이지를 제외한 다른 스테이지 들과 스토리 에서 반복되는 숲
	/// </summary>
	public static AudioClip Forest;
	/// <summary>
	/// 연꽃을 기다리며
	/// </summary>
	public static AudioClip LotusTwinkle;
	/// <summary>
	/// 진흙에 빠지는 소리
	/// </summary>
	public static AudioClip MudSound;
	/// <summary>
	/// 비천사검 획득
	/// </summary>
	public static AudioClip PerfectItemGet;
	/// <summary>
	/// 돌망치로 석상을 부수는 소리
	/// </summary>
	public static AudioClip StoneCrash;
	/// <summary>
	/// 돌들이 신다로 우뚝 솟아날 때 나오는 음
	/// </summary>
	public static AudioClip StoneHit;
	/// <summary>
	/// 호랑이 스테이지 clear 시 나오는 음
	/// </summary>
	public static AudioClip TigerHappy;
	/// <summary>
	/// 호랑이 기본 울음소리
	/// </summary>
	public static AudioClip TigerHowl;
	/// <summary>
	/// 호랑이 함정에 빠질 때 나는 음
	/// </summary>
	public static AudioClip TigerTrap;
	/// <summary>
	/// 바람 소리
	/// </summary>
	public static AudioClip Tornado;
	/// <summary>
	/// 모든 창,버튼이 열림과 닫힘에서 나오는 음
	/// </summary>
	public static AudioClip UI_Button1;
	/// <summary>
	/// 미니게임들에서 실패할 때 나오는 음
	/// </summary>
	public static AudioClip Wrong;

	/// <summary>
	/// 힌트 닫기 UI 눌렀을 때
	/// </summary>
    public static AudioClip HintClose;
	/// <summary>
	/// 힌트 왼쪽 오른쪽 UI 눌렀을 때
	/// </summary>
    public static AudioClip HintNext;
	/// <summary>
	/// 힌트 열기 UI 눌렀을 때
	/// </summary>
    public static AudioClip HintOpen;
	/// <summary>
	/// 개구리 울음소리
	/// </summary>
	public static AudioClip Frog;
	/// <summary>
	/// 게 울음소리
	/// </summary>
	public static AudioClip Crab;
	/// <summary>
	/// 달팽이 울음소리(벌레로 사용)
	/// </summary>
	public static AudioClip Snail;
	/// <summary>
	/// 낙석 조각을 맞추는 소리
	/// </summary>
	public static AudioClip BlockSet;
	/// <summary>
	/// 동물 걷는 소리
	/// </summary>
    public static AudioClip GoatClip;       
	/// <summary>
	/// 말 우는 소리
	/// </summary>
    public static AudioClip Horse;          
	/// <summary>
	/// 비 오는 소리
	/// </summary>
    public static AudioClip Rain;           
	/// <summary>
	/// 새 우는 소리
	/// </summary>
    public static AudioClip Bird;           
	/// <summary>
	/// 빛 나오는 소리(빛 내릴 때 소리)
	/// </summary>
    public static AudioClip LightDown;
	/// <summary>
	/// 스테이지 넘어가는 소리
	/// </summary>
    public static AudioClip StageLoad;
	/// <summary>
	/// 소라 오도독 하는 소리
	/// </summary>
    public static AudioClip HermitCrab;     
	/// <summary>
	/// 염소 울음소리
	/// </summary>
    public static AudioClip GoatHowl;
	/// <summary>
	/// 염소가 풀 뜯는 소리
	/// </summary>
    public static AudioClip GoatBite;
	/// <summary>
	/// 호랑이 스테이지 배경 소리
	/// </summary>
    public static AudioClip Stage5BG;
	/// <summary>
	/// 눈 밟는 소리
	/// </summary>
    public static AudioClip OnuleSnowWalk;
	/// <summary>
	/// 사막을 맵 이동 소리
	/// </summary>
    public static AudioClip OnuleSandWalk;
	/// <summary>
	/// 진흙을 밟는 소리
	/// </summary>
    public static AudioClip OnuleMudWalk;
	/// <summary>
	/// 풀을 밟는 소리
	/// </summary>
    public static AudioClip OnuleGrassWalk;
	/// <summary>
	/// 여우비 넘길 때 종 소리
	/// </summary>
    public static AudioClip Bell;
	/// <summary>
	/// 조개껍질 소리
	/// </summary>
    public static AudioClip SeaShell;
	/// <summary>
	/// 천둥 소리
	/// </summary>
    public static AudioClip Thunder;
	/// <summary>
	/// 카드 뒤집는 소리
	/// </summary>
    public static AudioClip CardOpen;
	/// <summary>
	/// 장대 내리치는 소리
	/// </summary>
    public static AudioClip SpearDown;
	/// <summary>
	/// 아카리 점프(높이에 따라 소리)
	/// </summary>
    public static AudioClip AcariJump1;
    /// <summary>
    /// Loaded with AcariJump1, only in stage 5.
    /// </summary>
    public static AudioClip AcariJump2;
	/// <summary>
	/// 황사가 급격히 밀려오는 소리
	/// </summary>
    public static AudioClip Sand;
	/// <summary>
	/// 베틀의 북이 지나가는 소리
	/// </summary>
    public static AudioClip Shuttle;
	/// <summary>
	/// 연화의 문이 열리는 소리
	/// </summary>
    public static AudioClip DoorOpen;
	/// <summary>
	/// 바람 솔솔 불 때 소리
	/// </summary>
    public static AudioClip Breeze;
	/// <summary>
	/// 강하게 불 때 소리
	/// </summary>
    public static AudioClip StrongWind;
	/// <summary>
	/// 은행나무 잎 떨어질 때
	/// </summary>
    public static AudioClip Leaves;
	/// <summary>
	/// 여우비 물 뿌려지는 소리
	/// </summary>
    public static AudioClip Spray;
    /// <summary>
    /// BellHit is loaded only in stage 7, DaggerEquip in every stage, MiniGameComplete in stages 9
    /// and 11 to 14.
    /// </summary>
    public static AudioClip BellHit;
    public static AudioClip DaggerEquip;
    public static AudioClip MiniGameComplete;
	/// <summary>
	/// 버섯 먹을 때의 미니게임 버섯 집을 때
	/// </summary>
	public static AudioClip Mushroom;
	
	
	
	/// <summary>
	/// Sound preference: 0 plays and any other value mutes. A missing Sound key reads as 0, so
	/// sound is on by default.
	/// </summary>
	public static int _soundOnOff;
	public static AudioSource temp;
	
	// 시작 시 위와 같은 규칙으로 사운드 클립을 불러옴
	// 이유는 스테이지 넘버가 넘어가는 스토리도 비활성화 되기는 했지만 살아있는 상태로 남아있으며, 스테이지 넘어가는 구조에서 스테이지 넘버는 계속해서 증감중이기 때문에 member static 변수로 선언한다.
	void Start ()
	{
		// Loads only the clips this stage needs. The fields are static, so clips loaded by an
		// earlier scene stay assigned, and nothing here clears them. A value outside 0 to 14 loads
		// none of these, only the shared clips below.
		switch(StageManager.StageInfo) 
		{
		case 0 :
			// Resources.Load gives null for a missing path and the as cast gives null for a
			// non-clip asset, so a bad path leaves the field null rather than throwing.
			Bird = Resources.Load("Sound/Effect/20_bird") as AudioClip;
			Breeze = Resources.Load("Sound/Effect/21_breeze") as AudioClip;
			LightDown = Resources.Load("Sound/Effect/56_light_shine") as AudioClip;
			break;	
		// Stages 1, 2, 4 and 11 each load all four FairyDance clips.
		case 1 :
			StrongWind = Resources.Load("Sound/Effect/22_strong_wind") as AudioClip;
			Sand = Resources.Load("Sound/Effect/25_sand_escape") as AudioClip;
			OnuleSandWalk = Resources.Load("Sound/Effect/17_walking_desert") as AudioClip;
			Tornado = Resources.Load("Sound/Effect/23_twister") as AudioClip;
			FairyDance1 = Resources.Load("Sound/Effect/FairyDance1") as AudioClip;
			FairyDance2 = Resources.Load("Sound/Effect/FairyDance2") as AudioClip;
			FairyDance3 = Resources.Load("Sound/Effect/FairyDance3") as AudioClip;
			FairyDance4 = Resources.Load("Sound/Effect/FairyDance4") as AudioClip;
			break;	
		case 2 :
			OnuleGrassWalk = Resources.Load("Sound/Effect/16_walking_grass") as AudioClip;
			FairyDance1 = Resources.Load("Sound/Effect/FairyDance1") as AudioClip;
			FairyDance2 = Resources.Load("Sound/Effect/FairyDance2") as AudioClip;
			FairyDance3 = Resources.Load("Sound/Effect/FairyDance3") as AudioClip;
			FairyDance4 = Resources.Load("Sound/Effect/FairyDance4") as AudioClip;
			break;	
		// Correct and Wrong are loaded as a pair here and in stages 12 to 14.
		case 3 :
			GoatClip = Resources.Load("Sound/Effect/28_animal_walking") as AudioClip;
			GoatHowl = Resources.Load("Sound/Effect/27_goat") as AudioClip;
			GoatBite = Resources.Load("Sound/Effect/29_goat_eating_grass") as AudioClip;
			AngryBreath = Resources.Load("Sound/Effect/AngryBreath") as AudioClip;
			Snail = Resources.Load("Sound/Effect/Snail") as AudioClip;
			OnuleGrassWalk = Resources.Load("Sound/Effect/16_walking_grass") as AudioClip;
			Leaves = Resources.Load("Sound/Effect/26_leaves") as AudioClip;

			Correct = Resources.Load("Sound/Effect/54_correct_answer") as AudioClip;
			Wrong = Resources.Load("Sound/Effect/64_wrong_answer") as AudioClip;
			
		    break;	
		case 4 :
			Chimney = Resources.Load("Sound/Effect/31_chimney") as AudioClip;
			OnuleSandWalk = Resources.Load("Sound/Effect/17_walking_desert") as AudioClip;
			FairyDance1 = Resources.Load("Sound/Effect/FairyDance1") as AudioClip;
			FairyDance2 = Resources.Load("Sound/Effect/FairyDance2") as AudioClip;
			FairyDance3 = Resources.Load("Sound/Effect/FairyDance3") as AudioClip;
			FairyDance4 = Resources.Load("Sound/Effect/FairyDance4") as AudioClip;
			break;	
		// Stage5BG and the Tiger clips are loaded only in this stage.
		case 5 :
			AcariJump1 = Resources.Load("Sound/Effect/AcariJump1") as AudioClip;
			AcariJump2 = Resources.Load("Sound/Effect/AcariJump2") as AudioClip;
			AcariDie = Resources.Load("Sound/Effect/AcariDie") as AudioClip;
			LotusTwinkle = Resources.Load("Sound/Effect/65_Lotus") as AudioClip;
			TigerHappy = Resources.Load("Sound/Effect/TigerHappy") as AudioClip;
			TigerHowl = Resources.Load("Sound/Effect/62-tiger_roar") as AudioClip;
			TigerTrap = Resources.Load("Sound/Effect/34_tiger_hanging") as AudioClip;
			GoatClip = Resources.Load("Sound/Effect/28_animal_walking") as AudioClip;
			Stage5BG = Resources.Load("Sound/Effect/Stage5BG") as AudioClip;
			Spray = Resources.Load("Sound/Effect/36_spray") as AudioClip;
			OnuleGrassWalk = Resources.Load("Sound/Effect/16_walking_grass") as AudioClip;
			Leaves = Resources.Load("Sound/Effect/26_leaves") as AudioClip;

			break;	
		case 6 :
			MudSound = Resources.Load("Sound/Effect/63_mud_fall_in") as AudioClip;
			OnuleMudWalk = Resources.Load("Sound/Effect/18_walking_mud") as AudioClip;
			Rain = Resources.Load("Sound/Effect/37_rain") as AudioClip;
			Mushroom = Resources.Load("Sound/Effect/66_Mushrooms") as AudioClip;
			break;	
		case 7 :
			Arrow1 = Resources.Load("Sound/Effect/41_arrow_flying") as AudioClip;
			Arrow2 = Resources.Load("Sound/Effect/41_arrow_flying2") as AudioClip;
			BellDrop = Resources.Load("Sound/Effect/43_bell_drop") as AudioClip;
			DragonArrowHit = Resources.Load("Sound/Effect/39_arrow_bouncing_imugi") as AudioClip;
			StoneHit = Resources.Load("Sound/Effect/45_stone_hitting") as AudioClip;
			Horse = Resources.Load("Sound/Effect/44_horse") as AudioClip;
			Bell = Resources.Load("Sound/Effect/42_bell_ringing") as AudioClip;		
			BellHit = Resources.Load("Sound/Effect/40_arrow_bouncing_bell") as AudioClip;
			break;	
		case 8 :
			Crab = Resources.Load("Sound/Effect/48_crab") as AudioClip;
			SeaShell = Resources.Load("Sound/Effect/47_seashell") as AudioClip;
			Thunder = Resources.Load("Sound/Effect/Thunder") as AudioClip;
			HermitCrab = Resources.Load("Sound/Effect/46_hermit_crab") as AudioClip;
			break;	
		// Correct and MiniGameComplete are loaded but Wrong is not, so Wrong keeps whatever an
		// earlier scene assigned, or null.
		case 9 :
			Frog = Resources.Load("Sound/Effect/51_frog") as AudioClip;
			Shuttle = Resources.Load("Sound/Effect/50_loom") as AudioClip;
			CardOpen = Resources.Load("Sound/Effect/53_card_flip") as AudioClip;
			OnuleSnowWalk = Resources.Load("Sound/Effect/19_walking_snow") as AudioClip;
			
			Correct = Resources.Load("Sound/Effect/54_correct_answer") as AudioClip;
			MiniGameComplete = Resources.Load("Sound/Effect/13_complete") as AudioClip;
			
			break;	
		// LightDown is also loaded in stages 0 and 14.
		case 10 :
			LightDown = Resources.Load("Sound/Effect/56_light_shine") as AudioClip;
			OnuleGrassWalk = Resources.Load("Sound/Effect/16_walking_grass") as AudioClip;
			break;	
		case 11 :
			GuardAngry = Resources.Load("Sound/Effect/GuardAngry") as AudioClip;
			BlockSet = Resources.Load("Sound/Effect/59_stone_match") as AudioClip;
			DoorOpen = Resources.Load("Sound/Effect/58_wooden_door_open") as AudioClip;
			StoneCrash = Resources.Load("Sound/Effect/60_rock_chisel") as AudioClip;
			SpearDown = Resources.Load("Sound/Effect/57_spear_smash") as AudioClip;
			Rain = Resources.Load("Sound/Effect/37_rain") as AudioClip;
			
			MiniGameComplete = Resources.Load("Sound/Effect/13_complete") as AudioClip;
			FairyDance1 = Resources.Load("Sound/Effect/FairyDance1") as AudioClip;
			FairyDance2 = Resources.Load("Sound/Effect/FairyDance2") as AudioClip;
			FairyDance3 = Resources.Load("Sound/Effect/FairyDance3") as AudioClip;
			FairyDance4 = Resources.Load("Sound/Effect/FairyDance4") as AudioClip;
			break;	
		// Stages 12 and 13 load the same three result clips.
		case 12 :
			Correct = Resources.Load("Sound/Effect/54_correct_answer") as AudioClip;
			Wrong = Resources.Load("Sound/Effect/64_wrong_answer") as AudioClip;
			MiniGameComplete = Resources.Load("Sound/Effect/13_complete") as AudioClip;
			break;	
		case 13 :
			Correct = Resources.Load("Sound/Effect/54_correct_answer") as AudioClip;
			Wrong = Resources.Load("Sound/Effect/64_wrong_answer") as AudioClip;
			MiniGameComplete = Resources.Load("Sound/Effect/13_complete") as AudioClip;
			break;
		case 14 :
			LightDown = Resources.Load("Sound/Effect/56_light_shine") as AudioClip;
			Correct = Resources.Load("Sound/Effect/54_correct_answer") as AudioClip;
			Wrong = Resources.Load("Sound/Effect/64_wrong_answer") as AudioClip;
			MiniGameComplete = Resources.Load("Sound/Effect/13_complete") as AudioClip;
			break;
		}
		
		// Shared clips, reloaded at every scene start after the stage set, whatever the stage
		// number.
		BagOpen = Resources.Load("Sound/Effect/5_bag_open") as AudioClip;
		BagClose = Resources.Load("Sound/Effect/6_bag_closed") as AudioClip;
		DaggerSlash = Resources.Load("Sound/Effect/11_light_dagger_slash") as AudioClip;
		DaggerEquip = Resources.Load("Sound/Effect/10_light_dagger_installation") as AudioClip;
		Equip1 = Resources.Load("Sound/Effect/9_installation") as AudioClip;
		ItemGet = Resources.Load("Sound/Effect/14_item_gather") as AudioClip;
		ItemMix = Resources.Load("Sound/Effect/12_combine") as AudioClip;
	
		// Loaded for every stage, stage 0 included.
		Forest = Resources.Load("Sound/Effect/30_forest") as AudioClip;
	
		PerfectItemGet = Resources.Load("Sound/Effect/15_item_get") as AudioClip;

		UI_Button1 = Resources.Load("Sound/Effect/1_UI_button_pressed") as AudioClip;
	
		HintClose = Resources.Load("Sound/Effect/3_hint_close") as AudioClip;
		HintNext = Resources.Load("Sound/Effect/4_hint_flip") as AudioClip;
		HintOpen = Resources.Load("Sound/Effect/3_hint_open") as AudioClip;
		
		StageLoad = Resources.Load("Sound/Effect/2_stage_change") as AudioClip;

		//  sound on / off 결정
		_soundOnOff = 0;
		
		// 게임이 처음 실행될 때 기본 음향값은 PlayerPrefs 로 저장된 이전에 설정한 음향정보를 불러온다.
		_soundOnOff = PlayerPrefs.GetInt("Sound");
	}
	
	// PlaySound 함수 실행 함수
	// 매개 변수로 받은 오디오 클립을 재생시켜준다.
	
	public static void PlaySound(AudioClip clip) 
	{
		// Re-read on every call, so a toggle saved to PlayerPrefs elsewhere applies to the next
		// sound without notifying this class.
		_soundOnOff = PlayerPrefs.GetInt("Sound");
		
		if (_soundOnOff == 0)
		{
			// Plays on a temporary source placed at world origin, which is removed once the clip
			// ends.
			AudioSource.PlayClipAtPoint(clip, new Vector3(0,0,0));
		}
	}
	
	// 불사조의 울음소리 또는 BGM 이 있는 객체일 경우 해당 트랜스폼값을 부르며 오디오 클립값을 넘겨준다.
	public static void BGMChanger(Transform trans, AudioClip clip) 
	{
		// When muted the clip is not swapped, so the source keeps its previous clip for a later
		// Play.
		_soundOnOff = PlayerPrefs.GetInt("Sound");
		
		if (_soundOnOff == 0)
		{
			// trans.audio is the object's AudioSource; the object must have one or this throws.
			trans.audio.clip = clip;
			trans.audio.Play();	
		}
	}
	
	// 지정된 루프 함수를 실행하는 함수 . 대표적으로 반복되는 스테이지 배경화면에 적용
	public static void PlaySound2(Transform trans)
	{
		// Plays whatever clip and loop setting the source already has; nothing is assigned here.
		_soundOnOff = PlayerPrefs.GetInt("Sound");
		
		if (_soundOnOff == 0)
		{
			trans.audio.Play();
		}
	}
}
