/*
 * Manages the stage 10-1 scene. Awake sets the background music volume from the saved Music
 * preference and swaps the textures on the talk materials. Start records stage progress, plays the
 * music and begins the Onule sprite animation after 1.5 s. NextScene shows the loading screen and
 * loads Stage11 1.4 s later, and StopAni halts the animation.
 */
using UnityEngine;
using System.Collections;

public class Stage10_1Manager : MonoBehaviour {
	
	private bool _start;
	private int startStack = 0;
	private GameObject _loading;
	private GameObject BG;
	private Material tempMaterial;
	private Material tempMaterial2;
	
	void Awake(){
		_loading = GameObject.Find("Loading");
		BG = GameObject.Find("BG");
		// Music 1 mutes and 0 plays at full volume; any other stored value leaves the volume as
		// set in the scene.
		if(PlayerPrefs.GetInt("Music") == 1){
			BG.audio.volume = 0;
		} else if(PlayerPrefs.GetInt("Music") == 0){
			BG.audio.volume = 1;
		}
		
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		// Assigning mainTexture changes the loaded material asset itself, so whatever uses
		// Talk_Japan or Talk_China shows these textures.
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J57J61_Stage11") as Texture2D;
		
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C57C61_Stage11") as Texture2D;
	}

	// Use this for initialization
	void Start () {
		_start = false;
		startStack = 0;
		CallOnuleAni();
		
		SaveAndLoad.Instance.LoadStage();
		// The stored stage ends up at least 12: a stored 5 is raised to 12, 12 stays 12, and 13 or
		// more is left alone.
		if(SaveAndLoad.Instance.getStage<13) {
        	SaveAndLoad.Instance.SaveStage(12);
		}
		
		BG.audio.Play();
	}
	
	void Update(){
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
			FlurryAndroid.onEndSession();
		}
	}
	
	void StopAni(){
		StopAllCoroutines();
		renderer.material.mainTextureOffset = new Vector2(0, 0);
	}
	
	void NextScene(){
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		StartCoroutine(NextGo());
	}
	
	IEnumerator NextGo(){
		SoundController.PlaySound(SoundController.StageLoad);
		yield return new WaitForSeconds(1.4f);
		Application.LoadLevel("Stage11");
	}
	
	void CallOnuleAni(){
		StartCoroutine(AniStart());
	}
	
	IEnumerator AniStart(){
		yield return new WaitForSeconds(1.5f);
		_start = true;
		StartCoroutine(OnuleAni());
	}
	
	IEnumerator OnuleAni(){
		if(_start){
			// startStack counts finished passes, so the move animation starts once, on the fourth
			// pass, about 1.5 + 3 × 0.4 = 2.7 s after Start.
			if(startStack == 3){
				transform.animation.Play("10-1 OnuleMove");
			}
			for(int i=1; i<3; i++){
				renderer.material.mainTextureOffset = new Vector2(0.33333334f*i, 0);
				yield return new WaitForSeconds(0.2f);
			}
			startStack++;
			StartCoroutine(OnuleAni());
		}
	}
}
