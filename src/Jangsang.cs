/*
 * Animates the JangSang character through sitting, smiling and Nagative loops by loading materials
 * from Resources and stepping their texture offsets, and it resets the static stage flags when the
 * scene starts. Animation events call CallAnimation, CallGoatAni and GoatEat. Once GoatEat sets
 * _goatEat, every later material load picks the Eat variant. The sit-down and smile coroutines
 * restart themselves as their last step, so they loop until a StopAllCoroutines call ends them.
 */
using UnityEngine;
using System.Collections;

public class Jangsang : MonoBehaviour {

	private GameObject _jangSangAngry;
	private GameObject _textBox;
	private GameObject _onuleBox;
	private GameObject _goatWalk;
	public static bool _bladeEquip;
	public static bool _talkAfter;		// 염소의 대사가 바뀐다.
	public static bool _talkAfter2;
	public static bool _goatState;		// 염소 먹이 주기
	/// <summary>
	/// Set by GoatEat and never cleared in this class, this flag selects the " Eat" materials.
	/// </summary>
	private bool _goatEat;
	public static int _textBoxState;		// 텍스트 박스 출력 컨트롤 변수
	
	// Use this for initialization
	void Start () {
		_jangSangAngry = GameObject.FindWithTag("JangSangAngry");
		_goatWalk = GameObject.FindWithTag("Stage3_Goat_Walk");
		_textBox = GameObject.FindWithTag("GameController");
		_onuleBox = GameObject.FindWithTag("OnuleBox");
		
		StartCoroutine(JangSangSitDown());
		
		_goatEat = false;
		_bladeEquip = false;
		_talkAfter = false;
		_talkAfter2 = false;
		_textBoxState = 0;
		_goatState = false; // 염소 대화 가능 트리거
	}

	/// <summary>
	/// Brings this object to z -6, stops the current loop and lets JangSangLook choose the next
	/// one.
	/// </summary>
	void CallAnimation() { // anim
		transform.position= new Vector3(transform.position.x, transform.position.y, -6);
		StopAllCoroutines();
		StartCoroutine(JangSangLook());
	}
	
	/// <summary>
	/// Starts the goat's first walk.
	/// </summary>
	void CallGoatAni() { // anim
		_goatWalk.transform.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
	}
	
	void GoatEat() { // anim
		_goatEat = true;
	}
	
	IEnumerator JangSangLook() {
	   yield return new WaitForSeconds(.1f);
	   // While _goatState is false, the onule box is asked to show its text.
	   if(!_goatState)
		_onuleBox.SendMessage("CallTextOn",SendMessageOptions.DontRequireReceiver); // anim
	   // StopAllCoroutines has to come before the StartCoroutine below; if it came after, it would
	   // also stop the loop just started.
	   StopAllCoroutines();
	   // A textState of 2 switches to the endless smile loop, and any other value returns to
	   // sitting.
	   if(Stage3Interaction.textState == 2){
		StartCoroutine(JangSangSmile());
	   }
	   else{
		StartCoroutine(JangSangSitDown());
	   }
	}
	
	IEnumerator JangSangSitDown() {
		// The material is reloaded on each pass, so a later GoatEat takes effect at the start of
		// the next 2.3 s cycle: five 0.3 s frames alternating between cells 0 and 0.25, then four
		// 0.2 s frames alternating between 0.5 and 0.75.
		if(!_goatEat)
		   renderer.material = Resources.Load("Materials/Stage3/Jangsang_SitDown") as Material;
		else if(_goatEat)
		   renderer.material = Resources.Load("Materials/Stage3/Jangsang_SitDown Eat") as Material;
		renderer.material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(.25f, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(.25f, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(0,0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(.5f, 0);
		yield return new WaitForSeconds(.2f);
		renderer.material.mainTextureOffset = new Vector2(.75f, 0);
		yield return new WaitForSeconds(.2f);
		renderer.material.mainTextureOffset = new Vector2(.5f, 0);
		yield return new WaitForSeconds(.2f);
		renderer.material.mainTextureOffset = new Vector2(.75f, 0);
		yield return new WaitForSeconds(.2f);
		// Restarting itself as the last step makes an endless loop, and the finishing coroutine
		// ends right after, so only one instance keeps running.
		StartCoroutine(JangSangSitDown());
	}
	
	/// <summary>
	/// Plays the Nagative animation once (eight 0.2 s frames, 1.6 s), then returns to sitting.
	/// </summary>
	void CallNagative() {
		StopAllCoroutines();
		StartCoroutine(JangSangNagative());
	}
	
	IEnumerator JangSangNagative() {
		if(!_goatEat)
		   renderer.material = Resources.Load("Materials/Stage3/Jangsang_Nagative") as Material;
		else if(_goatEat)
		   renderer.material = Resources.Load("Materials/Stage3/Jangsang_Nagative Eat") as Material;
		for(int i = 0; i < 4; i++) {
		renderer.material.mainTextureOffset = new Vector2(.25f * i, 0);
		yield return new WaitForSeconds(.2f);
		}
		renderer.material.mainTextureOffset = new Vector2(.5f, 0);
		yield return new WaitForSeconds(.2f);
		renderer.material.mainTextureOffset = new Vector2(.25f, 0);
		yield return new WaitForSeconds(.2f);
		renderer.material.mainTextureOffset = new Vector2(.75f, 0);
		yield return new WaitForSeconds(.2f);
		renderer.material.mainTextureOffset = new Vector2(.5f, 0);
		yield return new WaitForSeconds(.2f);
		StopAllCoroutines();
		StartCoroutine(JangSangSitDown());
	}
	
	IEnumerator JangSangSmile() {
		if(!_goatEat)
		   renderer.material = Resources.Load("Materials/Stage3/Jangsang_Smile") as Material;
		else if(_goatEat)
		   renderer.material = Resources.Load("Materials/Stage3/Jangsang_Smile Eat") as Material;
		for(int i = 0; i < 4; i++) {
		renderer.material.mainTextureOffset = new Vector2(.25f * i, 0);
		yield return new WaitForSeconds(.3f);
		}
		renderer.material.mainTextureOffset = new Vector2(.5f, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(.75f, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(.5f, 0);
		yield return new WaitForSeconds(.3f);
		renderer.material.mainTextureOffset = new Vector2(.75f, 0);
		yield return new WaitForSeconds(.3f);
		StopAllCoroutines();
		// The smile repeats every 2.4 s until CallAnimation or CallNagative stops it.
		StartCoroutine(JangSangSmile());
	}
}
