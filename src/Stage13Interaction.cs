/*
 * Scripts stage 13's closing sequence. Update walks this object to a fixed point, then OnuleEnter
 * plays a look animation and opens the first dialog. TextEventOn and TextEventOff bracket every
 * dialog, and the static textState decides what follows each close. State 0 leads to OnuleAgree;
 * state 1 leads to ShowParent, which sets 2 and reopens a dialog; state 2 leads to the black fade,
 * the parent picture and the load of StageReturn. Dialog content is requested by messages to
 * StageManager, and Stage13TextControl._talking is set or cleared around each dialog.
 */
using UnityEngine;
using System.Collections;

public class Stage13Interaction : MonoBehaviour {
	
	bool _start;
	GameObject _onule;
	GameObject _manager;
	GameObject _lightEffect;
	GameObject _lightEffect2;
	GameObject _meetParentScene;
	GameObject _logoBlack;
	GameObject _loading;

	public GameObject AlphaBlack;
	public GameObject TextBG;
	public GameObject SpotLight1;
	public GameObject SpotLight2;
	
	public GameObject Father;
	public GameObject Mother;

	Vector2 OnuleMovePoint;
	
	/// <summary>
	/// Shared static; reset to 0 in Start, and in this class raised only to 1 by OnuleAgree and to
	/// 2 by ShowParent.
	/// </summary>
	public static int textState;

	Material tempMaterial;
	Material tempMaterial2;
	
	void Start () {
		_onule = GameObject.Find("Onule");
		_manager = GameObject.Find("StageManager");
		_lightEffect = GameObject.Find ("LightEffect");
		_lightEffect2 = GameObject.Find ("LightEffect2");
		_meetParentScene = GameObject.Find ("MeetParent");
		_logoBlack = GameObject.Find ("LogoBlack");
		_loading = GameObject.Find ("Loading");

		// Starts the cover fully transparent so BlackLogo's fade begins from clear.
		_logoBlack.renderer.material.color = new Color (0f, 0f, 0f, 0f);

		_start = true;
		
		OnuleMovePoint = new Vector2 (-2.548f, -2.053f);
		
		textState = 0;
		
		_lightEffect.renderer.material = Resources.Load ("Materials/Particle01") as Material;
		_lightEffect2.renderer.material = Resources.Load ("Materials/Particle01") as Material;
		
		// Saves stage 15 unless getStage, read after LoadStage, is already 16 or more; for example
		// 12 becomes 15, while 16 is left alone.
		SaveAndLoad.Instance.LoadStage ();

		if (SaveAndLoad.Instance.getStage < 16){
			SaveAndLoad.Instance.SaveStage (15);
		}
	}
	
	void Update () {
		if (_start == true) {
			// Moves at 1 world unit per second toward OnuleMovePoint with z held at -8. Once
			// within 0.1 units, _start is cleared so the arrival coroutine starts only once.
			if (Vector2.Distance (OnuleMovePoint, transform.position) > 0.1f) {
				_onule.animation.CrossFade ("walk");	
				transform.position = Vector2.MoveTowards (transform.position, OnuleMovePoint, Time.smoothDeltaTime * 1);
				transform.position = new Vector3 (transform.position.x, transform.position.y, -8);
			} else if (Vector2.Distance (OnuleMovePoint, transform.position) <= 0.1f){
				_start = false;
				StartCoroutine (OnuleEnter());
			}
		}
	}

	IEnumerator OnuleEnter(){
		_onule.animation.CrossFade ("look");
		yield return new WaitForSeconds (5f);		
		_onule.animation.CrossFade ("idle_001");
		TextEventOn ();
	}
	
	void TextEventOn(){
		AlphaBlack.renderer.enabled = true;
		AlphaBlack.collider.enabled = true;
		TextBG.renderer.enabled = true;
		TextBG.collider.enabled = true;

		// States 0 and 1 both request TalkStart1; state 2 requests TalkStart2.
		if (textState == 0){
			Stage13TextControl._talking = true;
			_manager.SendMessage ("TalkStart1", SendMessageOptions.DontRequireReceiver);
		} else if (textState == 1){
			Stage13TextControl._talking = true;
			_manager.SendMessage ("TalkStart1", SendMessageOptions.DontRequireReceiver);
		} else if (textState == 2){
			Stage13TextControl._talking = true;
			_manager.SendMessage ("TalkStart2", SendMessageOptions.DontRequireReceiver);
		}

		// Set to 0 whenever a dialog opens; TextEventOff sets it to 2 only for state 0, and
		// OnuleAgree sets 0 again.
		StageManager.control = 0;
	}
	
	void TextEventOff(){
		AlphaBlack.renderer.enabled = false;
		AlphaBlack.collider.enabled = false;
		TextBG.renderer.enabled = false;
		TextBG.collider.enabled = false;
	
		if (textState == 0){
			StageManager.control = 2;
			Stage13TextControl._talking = false;
			StartCoroutine (OnuleAgree());
		} else if (textState == 1){
			Stage13TextControl._talking = false;
			StartCoroutine (ShowParent());
		} else if (textState == 2){
			Stage13TextControl._talking = false;
			MeetParent ();
		}		
	}
	
	IEnumerator ShowParent(){
		SoundController.PlaySound (SoundController.LightDown);
		SpotLight1.SendMessage ("CallAnimation", SendMessageOptions.DontRequireReceiver);	
		SpotLight2.SendMessage ("CallAnimation", SendMessageOptions.DontRequireReceiver);
		_lightEffect.renderer.particleEmitter.emit = true;
		_lightEffect2.renderer.particleEmitter.emit = true;
		// Set before the fade, so the TextEventOn at the end requests TalkStart2 and the next
		// close goes to MeetParent.
		textState = 2;
		yield return new WaitForSeconds (0.5f);

		// Alpha rises 0, 0.1 and so on up to 1.0 over 11 steps 0.1 s apart, about 1.1 s in all.
		for (int i = 0; i < 11; i++){
			Father.renderer.material.color = new Color (1f, 1f, 1f, 0.1f * i);
			Mother.renderer.material.color = new Color (1f, 1f, 1f, 0.1f * i);
			yield return new WaitForSeconds (0.1f);
		}
		
		_lightEffect.renderer.particleEmitter.emit = false;
		_lightEffect2.renderer.particleEmitter.emit = false;

		yield return new WaitForSeconds (2f);
		TextEventOn ();
	}
	
	IEnumerator OnuleAgree(){
		_onule.animation.CrossFade ("agree");
		yield return new WaitForSeconds (1.1f);		
		_onule.animation.CrossFade ("idle_001");
		// Opens no dialog itself; the next TextEventOn must come from elsewhere, and it will then
		// see textState 1.
		textState = 1;
		_manager.SendMessage ("RandomSelect", SendMessageOptions.DontRequireReceiver);
		StageManager.control = 0;
	}

	void MeetParent(){
		StartCoroutine (BlackLogo ());
	}
	
	IEnumerator BlackLogo(){
		_logoBlack.collider.enabled = true;
		_logoBlack.renderer.enabled = true;
		
		// Alpha is 0.05 times i, reaching 1.0 at i = 20 and 1.5 at i = 30; 31 steps at 0.03 s take
		// about 0.93 s.
		for (int i = 0; i < 31; i++){
			_logoBlack.renderer.material.color = new Color (0f, 0f, 0f, 0.05f * i);
			yield return new WaitForSeconds (0.03f);
		}
		
		yield return new WaitForSeconds (1.5f);	
		StartCoroutine (ParentScene ());
	}
	
	IEnumerator ParentScene(){
		// Alpha is 0.1 times i, so it reaches 1.0 at i = 10 and the remaining steps climb to 3.0.
		for (int i = 0; i < 31; i++){
			_meetParentScene.renderer.material.color = new Color (1f, 1f, 1f, 0.1f * i);
			yield return new WaitForSeconds (0.03f);
		}
		
		yield return new WaitForSeconds (2.5f);
		GoNext ();
	}

	void GoNext(){
		StartCoroutine (GoNextScene ());
	}
	
	IEnumerator GoNextScene(){
		SoundController.PlaySound (SoundController.StageLoad);
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;

		// Swaps the shared talk materials to the return images before StageReturn is loaded.
		tempMaterial = Resources.Load ("Texture/Talkimg/Japan/Talk_Japan")	as Material;
		tempMaterial.mainTexture = Resources.Load ("Texture/Talkimg/Japan/J75J85_Return") as Texture2D;	
		
		tempMaterial2 = Resources.Load ("Texture/Talkimg/China/Talk_China")	as Material;
		tempMaterial2.mainTexture = Resources.Load ("Texture/Talkimg/China/C75C85_Return") as Texture2D;	

		yield return new WaitForSeconds (1.4f);	

		Application.LoadLevel ("StageReturn");
	}
}
