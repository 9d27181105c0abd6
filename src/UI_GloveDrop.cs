/*
 * Moves the glove item through its pickup. CallAnimation shows it and plays the drop, and Gather
 * shrinks and hides it and sets it following the right hand. Gather2 shows it at 0.4 scale, and
 * Gather3 stops the following and sends it flying to the bag. Update acts on the _get and _goInven
 * flags. On arrival, the glove tells Inven and GameController through PutItem and ItemPut.
 */
using UnityEngine;
using System.Collections;

public class UI_GloveDrop : MonoBehaviour {

	bool _get;
	bool _goInven;

	GameObject _onule;
	GameObject _bag;
	GameObject _inven;
	GameObject _gameController;
	GameObject _hand;


	void Start () {
		_get = false;
		_goInven = false;

		_onule = GameObject.FindWithTag ("Onule");
		_bag = GameObject.Find ("UI_OptionBox");
		_inven = GameObject.FindWithTag ("Inven");
		_gameController = GameObject.FindWithTag ("GameController");
		_hand = GameObject.Find("Bip01 R Hand");
	}
	

	void Update () {

		if(_get) GetPos();
		if(_goInven) PutInven();
	}
	


	void GetPos(){

		transform.position = new Vector3(_hand.transform.position.x - 0.4f, _hand.transform.position.y +0.4f,-25f);
	}







	void CallAnimation(){
		
		transform.renderer.enabled = true;
		transform.collider.enabled = true;



		transform.animation.Play ("Ani_GloveDrop");
		
	}



	void Gather(){
		StartCoroutine (ScaleSet1 ());
		
	}
	void Gather2(){

		transform.renderer.enabled = true;
		transform.localScale = new Vector3(0.4f,0.4f,1);


	}
	void Gather3(){
		
		StartCoroutine (ScaleSet2 ());
		
	}

	IEnumerator ScaleSet1(){
		transform.localScale = new Vector3(0.3f,0.3f,1);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.enabled =false;
		transform.collider.enabled = false;

		_get = true;

		
	}

	IEnumerator ScaleSet2(){
		yield return new WaitForSeconds(0.1f);
		
		_get = false;

		
		_goInven = true;

	}





	void PutInven(){
		// Vector2.MoveTowards drops z, so the next line sets it back to -25; the glove travels at
		// 15 units per second.
		transform.position = (Vector2.MoveTowards(transform.position, new Vector3(_bag.transform.position.x,_bag.transform.position.y + 0.2f,_bag.transform.position.z), 15*Time.smoothDeltaTime));
		transform.position = new Vector3(transform.position.x,transform.position.y,-25f);
		transform.localScale -= new Vector3 (0.005f, 0.005f, 0f);
		
		// The target sits 0.2 above the bag, so this 0.5 radius ends the flight a little short of
		// that target.
		if(Vector2.Distance(_bag.transform.position,this.transform.position) <= 0.5){
			
			transform.renderer.enabled = false;

			transform.collider.enabled = false;
			_goInven = false;



			_inven.SendMessage ("PutItem", SendMessageOptions.DontRequireReceiver);

			_gameController.SendMessage ("ItemPut", SendMessageOptions.DontRequireReceiver);


		}
	}



}
