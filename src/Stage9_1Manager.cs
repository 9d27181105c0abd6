/*
 * Drives the stage 9-1 scene. Awake points the Japan and China talk materials at this stage's
 * textures and sets the background volume from the Music preference. Start saves progress, plays
 * the music and, through AniStart, begins Onule's two-frame loop after 1.5 s. NextScene reveals
 * the loading object and, after a sound and 1.4 s, loads Stage10.
 */
using UnityEngine;
using System.Collections;

public class Stage9_1Manager : MonoBehaviour {
	
	private int startStack = 0;
	private bool _start = false;
	private GameObject _loading;
	private GameObject BG;
	private Material tempMaterial;
	private Material tempMaterial2;
	
	void Awake(){
		_loading = GameObject.Find("Loading");
		BG = GameObject.Find("BG");
		
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J49J56_Stage10") as Texture2D;
		
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C49C56_Stage10") as Texture2D;
		
		if(PlayerPrefs.GetInt("Music") == 1){
			BG.audio.volume = 0;
		} else if(PlayerPrefs.GetInt("Music") == 0){
			BG.audio.volume = 1;
		}
	}

	// Use this for initialization
	void Start () {
		_start = false;
		startStack = 0;
		CallOnuleAni();
		
		SaveAndLoad.Instance.LoadStage();
		// The result is the larger of the stored stage and 10: a stored 3 becomes 10, while 11 or
		// more is kept.
		if(SaveAndLoad.Instance.getStage<11) {
        	SaveAndLoad.Instance.SaveStage(10);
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
		// Stopping every coroutine also ends the AniStart delay and the OnuleAni loop; the offset
		// returns to the first column.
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
		Application.LoadLevel("Stage10");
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
		// _start stays false until AniStart's delay ends, so an earlier call does nothing.
		if(_start){
			if(startStack == 3){
				transform.animation.Play("9-1 OnuleMove");
			}
			// Each pass shows the columns at one third and two thirds for 0.2 s each; after three
			// passes startStack reaches 3 and the move animation plays once.
			for(int i=1; i<3; i++){
				renderer.material.mainTextureOffset = new Vector2(0.33333334f*i, 0);
				yield return new WaitForSeconds(0.2f);
			}
			startStack++;
			StartCoroutine(OnuleAni());
		}
	}
}
