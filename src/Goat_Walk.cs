/*
 * Runs the goat's two walks: a walking sprite animation on this pose object, plus movement of the
 * goat object toward one of two fixed points. CallAnimation or CallAnimation2 brings this pose
 * forward and starts the matching coroutine, which sets the static _goatWalkState. Update reads
 * that state each frame to move the goat. The coroutine loops the walk frames until the goat is
 * within 0.1 units of the target, then clears the state and passes control to the bite pose.
 */
using UnityEngine;
using System.Collections;

public class Goat_Walk : MonoBehaviour {

	private GameObject _goatBite;
	private GameObject _goatBreath;
	private GameObject _goatHowl;
	private GameObject _goat;
	private GameObject _jangSang;
	/// <summary>
	/// 0 means idle, 1 the first walk and 2 the second walk. It is public static, so other scripts
	/// can read or change it, and Start resets it to 0.
	/// </summary>
	public static int _goatWalkState;       // 염소 움직이는 상태 체크

	// Use this for initialization
	void Start () {
		_goatBite = GameObject.FindWithTag("Stage3_Goat_Bite");
		_goat = GameObject.FindWithTag("Stage3_Goat");
		_goatBreath = GameObject.FindWithTag("Stage3_Goat_Breath");
		_goatHowl = GameObject.FindWithTag("Stage3_Goat_Howl");
		_jangSang = GameObject.Find ("JangSang");

		_goatWalkState = 0;
	}
	
	void Update()
	{
		if(_goatWalkState == 1) // 염소가 움직인다,
		{
			// MoveTowards never passes the target. The step is 0.5 units per second of smoothed
			// frame time here, and 0.6 for the second walk.
			_goat.transform.position = Vector2.MoveTowards(transform.position, new Vector2(1.108693f,-0.5269907f), Time.smoothDeltaTime*0.5f);
		}
		else if (_goatWalkState == 2)
		{
			_goat.transform.position = Vector2.MoveTowards(transform.position, new Vector2(-2.552f, -0.68449f), Time.smoothDeltaTime*0.6f);
		}
	}
	void CallAnimation() {
		StopAllCoroutines();
		renderer.material.mainTextureOffset= new Vector2(0,0);
		transform.position= new Vector3(transform.position.x, transform.position.y, -7);
		_goatBite.transform.position= new Vector3(_goatBite.transform.position.x, _goatBite.transform.position.y, 13f);
		_goatBreath.transform.position= new Vector3(_goatBreath.transform.position.x, _goatBreath.transform.position.y, 13f);
		_goatHowl.transform.position= new Vector3(_goatHowl.transform.position.x, _goatHowl.transform.position.y, 13f);
		StartCoroutine(GoatWalk());
		_goat.audio.Play();
	}
	
	void CallAnimation2() {
		StopAllCoroutines();
		renderer.material.mainTextureOffset= new Vector2(0,0);
		transform.position= new Vector3(transform.position.x, transform.position.y, -7);
		_goatBite.transform.position= new Vector3(_goatBite.transform.position.x, _goatBite.transform.position.y, 13f);
		_goatBreath.transform.position= new Vector3(_goatBreath.transform.position.x, _goatBreath.transform.position.y, 13f);
		_goatHowl.transform.position= new Vector3(_goatHowl.transform.position.x, _goatHowl.transform.position.y, 13f);
		StartCoroutine(GoatWalk2());
		_goat.audio.Play();
	}
	
	/// <summary>
	/// Four intro frames on the top row (0.2 + 0.1 + 0.2 + 0.3 = 0.8 s) play before the state is
	/// set and the goat starts moving.
	/// </summary>
	IEnumerator GoatWalk() {
			renderer.material.mainTextureOffset= new Vector2(0,0);
			yield return new WaitForSeconds(.2f);
			renderer.material.mainTextureOffset= new Vector2(.25f,0);
			yield return new WaitForSeconds(.1f);
			renderer.material.mainTextureOffset= new Vector2(.50f,0);
			yield return new WaitForSeconds(.2f);
			renderer.material.mainTextureOffset= new Vector2(.75f,0);
			yield return new WaitForSeconds(.3f);
			_goatWalkState = 1;  // 움직여라

			// Each pass shows frames (0, 0.25, 0.5, 0.75 at y -0.5) for 0.2 s each, then (0.75, 0)
			// at i == 4. If the goat is still more than 0.1 from the target, i becomes 0 and the
			// pass repeats; otherwise movement stops, i stays 4 and i++ ends the loop. Example: at
			// a distance of 0.05 the loop exits after that fifth frame.
			for(int i = 0; i < 5; i++) {
			   if(i==4){
				renderer.material.mainTextureOffset= new Vector2(.75f,0);
				yield return new WaitForSeconds(.2f);
			   }
			
			   if(i==4 && Vector2.Distance(new Vector2(1.108693f,-0.5269907f),_goat.transform.position) >0.1f) { // 최종 좌표에 safe
			   		i=0;
			   } else if(i==4 && Vector2.Distance(new Vector2(1.108693f,-0.5269907f),_goat.transform.position) <0.1f) { 
			        _goatWalkState=0; // 염소 움직임 멈춤;
			   }
			
			   if(i!=4) {
				 renderer.material.mainTextureOffset= new Vector2(.25f*i,-.5f);
				 yield return new WaitForSeconds(.2f);
			   }
			}
		
			// The bite pose takes over first, and then this pose is pushed back to z 13.
			_goatBite.SendMessage("CallAnimation",SendMessageOptions.DontRequireReceiver);
			transform.position= new Vector3(transform.position.x, transform.position.y, 13);
	}
	
	/// <summary>
	/// The second walk skips the intro frames and keeps the goat's collider disabled for as long as
	/// the goat moves.
	/// </summary>
	IEnumerator GoatWalk2() {
			renderer.material.mainTextureOffset= new Vector2(.75f,0);
			yield return new WaitForSeconds(.3f);
			_goat.collider.enabled = false;
			_goatWalkState = 2;  // 움직여라

			for(int i = 0; i < 5; i++) {
			   if(i==4){
				renderer.material.mainTextureOffset= new Vector2(.75f,0);
				yield return new WaitForSeconds(.2f);
			   }
			
			   if(i==4 && Vector2.Distance(new Vector2 (-2.552f, -0.68449f),_goat.transform.position) >0.1f) { // 최종 좌표에 safe
			   		i=0;
			   } else if(i==4 && Vector2.Distance(new Vector2(-2.552f, -0.68449f),_goat.transform.position) <0.1f) { 
			        _goatWalkState=0; // 염소 움직임 멈춤;
			   }
			
			   if(i!=4) {
				 renderer.material.mainTextureOffset= new Vector2(.25f*i,-.5f);
				 yield return new WaitForSeconds(.2f);
			   }
			}
			
			// Once the goat arrives, its collider comes back on, StageManager.control2 returns to
			// 0 and the exclamation mark is shown, all before the bite pose plays its second
			// animation.
			_goat.collider.enabled = true;
			StageManager.control2 = 0;
			Stage3GetItem.Exclamation.renderer.enabled = true;
			_goatBite.SendMessage("CallAnimation2",SendMessageOptions.DontRequireReceiver);
			transform.position= new Vector3(transform.position.x, transform.position.y, 13);
	}
}
