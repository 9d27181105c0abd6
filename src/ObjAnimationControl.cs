/*
 * Turns mouse presses into actions for the character this is attached to. A press casts a ray: a
 * tagged fairy, dry tree or dust grave gets CallAnimation, and any hit also sets a walk target.
 * Update then walks toward that target only while the stored hit is a move area or the twister
 * trigger. Reaching the trigger plays the twister sequence. The fields hit, MoveState,
 * OnuleMovePosition and moveDirection carry one press from _OnMouseDown into Move across later
 * frames.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObjAnimationControl : MonoBehaviour {

	//variables please only use private members
	RaycastHit hit;

	Vector3 OnuleMovePosition;

	Vector2 touchDeltaPosition;

	Vector3 moveDirection;

	Vector3 tempScale;
	Vector3 tempScale2;

	Vector3 tempPos;
	Vector3 tempPos2;

	GameObject subTwister;
	GameObject twisterShadow;
	GameObject subTwister2;
	GameObject subTwister3;

	GameObject tempObj5;
	GameObject tempObj6;

	bool MoveState;



	void Start () {

		gameObject.animation.Play("idle_001");

		subTwister = GameObject.FindWithTag ("Stage1_SubTwister");
		twisterShadow = GameObject.FindWithTag ("Stage1_TwisterShadow");
		subTwister2 = GameObject.FindWithTag ("Stage1_SubTwister2");
		subTwister3 = GameObject.FindWithTag ("Stage1_SubTwister3");


	}

	void Update () {
	


		// Only the press is handled, so a tap held over several frames sends CallAnimation once.
		if (Input.GetMouseButtonDown (0)) {

			_OnMouseDown (Input.mousePosition);
		}

		if (MoveState) {

			// hit keeps the last press's result, so this tag test decides every frame whether the
			// walk goes on. Pressing a fairy still sets MoveState, but no movement follows.
			if(hit.transform.tag == "Stage1_MoveArea"||hit.transform.tag == "Stage1_TwisterEventTriger"){
				Move ();
			}
		
		}
	}






	void _OnMouseDown(Vector3 mousePos){
		
		Ray ray = Camera.mainCamera.ScreenPointToRay(mousePos);
		
		Debug.DrawRay (ray.origin, ray.direction * 60f, Color.red, 5);
		

		
		// When the ray misses, Raycast clears hit: the press does nothing and any walk stops.
		if (Physics.Raycast (ray,out hit, float.PositiveInfinity)) {
			OnuleMovePosition = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
			

		}	

		if (hit.transform == null) {
			MoveState = false;
			return;
		}
	
		switch(hit.transform.tag){
			
		
			
		case "Stage1_Fairy01":
			
			hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			break;
			
		case "Stage1_Fairy02":
			
			hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			break;
			
		case "Stage1_Fairy03":
			hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);


			break;
			
		case "Stage1_DryTree":
			hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

			break;
			
		case "Stage1_DustGrave":
			//Onule의 행동이 일어남
			hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			// The dust grave press also triggers the object named Onuletest, so both animations
			// start on the same frame.
			GameObject.Find("Onuletest").SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

			break;
			
			
			
		}


		MoveState = true;
		// Only the sign of moveDirection.x is read later, to choose the facing; a target straight
		// above or below leaves the facing unchanged.
		moveDirection = Vector3.Normalize (OnuleMovePosition - transform.position);

		

	}


	
	
	
	/// <summary>
	/// Plays the three twister objects in turn (0.4 + 0.8 + 0.2 + 0.2 + 1.0 = 2.6 s), then sends
	/// ChangeAlpha to the sub-twisters and the shadow. On TwisterAlphaChange, that message fades
	/// them out and re-enables the dust grave.
	/// </summary>
	IEnumerator TwisterHit(){
		
		GameObject obj = GameObject.FindWithTag ("Stage1_Twister");
		
		
		GameObject obj2 = GameObject.FindWithTag ("Stage1_Twister2");
		
		GameObject obj3 = GameObject.FindWithTag ("Stage1_Twister3");
		
		obj.animation.Stop ();

		
		obj.animation.Play ("Ani_Twister2");

		
		yield return new WaitForSeconds(0.4f);
		
		obj.animation.Stop ();

		obj.animation.Play ("Ani_Twister3");
		yield return new WaitForSeconds(0.8f);

		obj.animation.Stop ();
		obj.animation.Play ("Ani_Twister4");
		yield return new WaitForSeconds(0.2f);

		obj2.animation.Play ("Ani_Twister5");
		yield return new WaitForSeconds(0.2f);

		obj3.animation.Play ("Ani_Twister6");
		yield return new WaitForSeconds(1.0f);




		subTwister.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		twisterShadow.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		subTwister2.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);
		subTwister3.SendMessage ("ChangeAlpha", SendMessageOptions.DontRequireReceiver);


		twisterShadow.transform.renderer.enabled = false;
		

		


	}
	



		/// <summary>
		/// Update calls this each frame while walking. It sets the facing from moveDirection and
		/// steps toward the target in x and y at 20 units per second. Once within 0.1 units, it
		/// switches to idle and ends the walk.
		/// </summary>
		void Move(){

		gameObject.animation.CrossFade ("walk");



		tempPos = transform.position;





		if (moveDirection.x < 0) {
			this.transform.eulerAngles = new Vector3(0,0,0);

		}
		else if(moveDirection.x > 0){

			this.transform.eulerAngles = new Vector3(0,180,0); 
		}



		

		if(Vector2.Distance(OnuleMovePosition,this.transform.position) > 0.1f){


			transform.TransformDirection(new Vector3(moveDirection.x,moveDirection.y,0));
			

			
			
			// At 60 fps one step is about 0.33 units, larger than the 0.1 stop radius, so the last
			// step ends on the target instead of passing it.
			transform.position = Vector3.MoveTowards (transform.position, new Vector3 (OnuleMovePosition.x, OnuleMovePosition.y, transform.position.z), Time.deltaTime * 20.0f);





		}




		
		if(Vector2.Distance(OnuleMovePosition,this.transform.position) <= 0.1f){
			
			if (moveDirection.x < 0) {
				this.transform.localScale.Scale(new Vector3(-1,1,1));

				this.transform.eulerAngles = new Vector3(0,270,0); 
				
			}
			else if(moveDirection.x > 0){

				this.transform.eulerAngles = new Vector3(0,180,0); 
			}

			MoveState = false;
			gameObject.animation.CrossFade("idle_001");

			// hit is still the press that started the walk, so only a walk aimed at the twister
			// trigger starts TwisterHit.
			if(hit.transform.tag == "Stage1_TwisterEventTriger"){

				StartCoroutine(TwisterHit());
			}
			

		}
	

		tempPos2 = transform.position; //이동한 거리 계산

		tempScale = tempPos2 - tempPos; //이동한 값을 스케일에 반영
		
		// Scale shrinks as the character rises and grows as it falls: rising 0.2 units in one
		// frame takes 0.1 off each axis.
		transform.localScale -= new Vector3(tempScale.y*0.5f, tempScale.y*0.5f, tempScale.y*0.5f);
	

	}





}
