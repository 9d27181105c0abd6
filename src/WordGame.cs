/*
 * Runs a drag-and-drop matching game with four word boxes and four slots. While the static
 * WordGameStart is 1, Update routes press, hold and release to MouseButtonDown, MouseButton and
 * MouseButtonUp. These share the ray, hit, _selectedWord and _wordPos fields: a press picks a word
 * and remembers its start position, holding drags its box, and a release checks the slot under the
 * pointer. A correct drop locks the word in its slot, a wrong one runs WordColor, and the fourth
 * correct drop ends the game through HideWordGameDelay, which messages OnuleBox.
 */
using UnityEngine;
using System.Collections;

public class WordGame : MonoBehaviour {

	public GameObject BG;
	public GameObject Autumn;
	public GameObject Spring;
	public GameObject Summer;
	public GameObject Winter;
	public GameObject Black;
	public GameObject Autumn_Word;
	public GameObject Spring_Word;
	public GameObject Summer_Word;
	public GameObject Winter_Word;

	/// <summary>
	/// Found by name in Start and moved during a drag, while the public *_Word objects get their
	/// collider and texture offset changed.
	/// </summary>
	GameObject Autumn_Box;
	GameObject Spring_Box;
	GameObject Summer_Box;
	GameObject Winter_Box;

	GameObject _onuleBox;

	Ray ray;
	RaycastHit hit;
	Vector3 _screenPos;
	Vector3 _wordPos;

	/// <summary>
	/// 0 for none, 1 Autumn, 2 Spring, 3 Summer, 4 Winter; cleared by a press on anything else and
	/// after any release that hits something.
	/// </summary>
	int _selectedWord;
	/// <summary>
	/// Counted since Start; reaching exactly 4 ends the game.
	/// </summary>
	int _correctCnt;

	/// <summary>
	/// Static input gate; 1 enables Update, and HideWordGameDelay sets it back to 0.
	/// </summary>
	public static int WordGameStart;

	void Start () {
		_selectedWord = 0;
		WordGameStart = 0;
		_correctCnt = 0;
		
		Autumn_Box = GameObject.Find ("WordGame_AutumnBox");
		Spring_Box = GameObject.Find ("WordGame_SpringBox");
		Summer_Box = GameObject.Find ("WordGame_SummerBox");
		Winter_Box = GameObject.Find ("WordGame_WinterBox");
		
		_onuleBox = GameObject.Find ("OnuleBox");
	}

	void Update () {
		if (WordGameStart == 1) {
			// Hold is checked before press, so on the press frame MouseButton still uses the
			// previous ray and selection.
			if (Input.GetMouseButton (0)) {
				MouseButton ();
			} 
			if (Input.GetMouseButtonDown (0)) {
				MouseButtonDown (); 
			} 
			if (Input.GetMouseButtonUp (0)) {
				MouseButtonUp ();
			}		
		}
	}
	
	void MouseButtonDown () {
		ray = StageManager.subCamera.camera.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
			_screenPos = Camera.mainCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));

			if (hit.transform.name == "WordGame_Autumn") {
				_wordPos = Autumn_Box.transform.position;
				_selectedWord = 1;
				// Disabling the picked word's collider lets later raycasts pass through it to the
				// slot beneath. Only a drop off the slots, WordColor or ShowWordGame turn it back
				// on.
				Autumn_Word.collider.enabled = false;
			} else if (hit.transform.name == "WordGame_Spring") {
				_wordPos = Spring_Box.transform.position;
				_selectedWord = 2;
				Spring_Word.collider.enabled = false;
			} else if (hit.transform.name == "WordGame_Summer") {
				_wordPos = Summer_Box.transform.position;
				_selectedWord = 3;
				Summer_Word.collider.enabled = false;
			} else if (hit.transform.name == "WordGame_Winter") {
				_wordPos = Winter_Box.transform.position;
				_selectedWord = 4;
				Winter_Word.collider.enabled = false;
			} else {
				// With no selection, dragging and dropping do nothing.
				_selectedWord = 0;
			}	
		}
	}
	
	void MouseButtonUp () {
		// The release ray comes from the main camera, while the press ray comes from
		// StageManager.subCamera.
		ray = Camera.mainCamera.ScreenPointToRay (Input.mousePosition);
		// If the release ray hits nothing, nothing below runs: the box stays where it was dragged
		// and _selectedWord keeps its value.
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
			_screenPos = Camera.mainCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));

			// A match snaps the box to this slot's fixed position and leaves its collider off, so
			// it cannot be picked again; any other word goes to WordColor.
			if (hit.transform.name == "WordGame_WordSlot_Autumn"){
				switch (_selectedWord){
				case 1:
					SoundController.PlaySound (SoundController.Correct);
					Autumn_Box.transform.position = new Vector3 (2.16f, 0.58f, -29f);
					// -1f / 1.5f is about -0.667, selecting the texture band for a correct word;
					// WordColor uses -1/3 for wrong and 0 to restore.
					Autumn_Word.renderer.material.mainTextureOffset =  new Vector2 (0, -1f / 1.5f);		
					
					_correctCnt ++;
				
					if (_correctCnt == 4){
						HideWordGame ();
					}
					break;
				case 2:
					StartCoroutine (WordColor (Spring_Word, Spring_Box));
					break;
				case 3:
					StartCoroutine (WordColor (Summer_Word, Summer_Box)); 
					break;
				case 4:
					StartCoroutine (WordColor (Winter_Word, Winter_Box)); 
					break;
				}	
			} else if (hit.transform.name == "WordGame_WordSlot_Spring"){
				switch (_selectedWord){
				case 1:
					StartCoroutine (WordColor (Autumn_Word, Autumn_Box));
					break;
				case 2:
					SoundController.PlaySound (SoundController.Correct);
					Spring_Box.transform.position = new Vector3 (-0.528f, -0.737f, -29f);
					Spring_Word.renderer.material.mainTextureOffset =  new Vector2 (0, -1f / 1.5f);		

					_correctCnt ++;
					
					if (_correctCnt == 4){
						HideWordGame ();
					}
					break;
				case 3:
					StartCoroutine (WordColor (Summer_Word, Summer_Box)); 
					break;
				case 4:
					StartCoroutine (WordColor (Winter_Word, Winter_Box)); 
					break;
				}
			} else if (hit.transform.name == "WordGame_WordSlot_Summer"){
				switch (_selectedWord){
				case 1:
					StartCoroutine (WordColor (Autumn_Word, Autumn_Box));
					break;
				case 2:
					StartCoroutine (WordColor (Spring_Word, Spring_Box));
					break;
				case 3:
					SoundController.PlaySound (SoundController.Correct);
					Summer_Box.transform.position = new Vector3 (0.86f, 1.442f, -29f);
					Summer_Word.renderer.material.mainTextureOffset =  new Vector2 (0, -1f / 1.5f);		

					_correctCnt ++;
					
					if (_correctCnt == 4){
						HideWordGame ();
					}
					break;
				case 4:
					StartCoroutine (WordColor (Winter_Word, Winter_Box)); 
					break;
				}	
			} else if (hit.transform.name == "WordGame_WordSlot_Winter"){
				switch (_selectedWord){
				case 1:
					StartCoroutine (WordColor (Autumn_Word, Autumn_Box));
					break;
				case 2:
					StartCoroutine (WordColor (Spring_Word, Spring_Box));
					break;
				case 3:
					StartCoroutine (WordColor (Summer_Word, Summer_Box));
					break;
				case 4:
					SoundController.PlaySound (SoundController.Correct);
					Winter_Box.transform.position = new Vector3 (-3.277f, -0.305f, -29f);			
					Winter_Word.renderer.material.mainTextureOffset =  new Vector2 (0, -1f / 1.5f);		

					_correctCnt ++;
					
					if (_correctCnt == 4){
						HideWordGame ();
					}
					break;
				}
			} else {
				switch (_selectedWord){
				case 1:
					Autumn_Box.transform.position = _wordPos;
					Autumn_Word.collider.enabled = true;
					break;
				case 2:
					Spring_Box.transform.position = _wordPos;
					Spring_Word.collider.enabled = true;
					break;
				case 3:
					Summer_Box.transform.position = _wordPos;
					Summer_Word.collider.enabled = true;
					break;
				case 4:
					Winter_Box.transform.position = _wordPos;
					Winter_Word.collider.enabled = true;
					break;
				}
			}
	
			_selectedWord = 0;
		}
	}
	
	void MouseButton (){
		// Raycasts the ray stored at the press, not the current pointer, so the drag goes on while
		// that ray still hits.
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
			_screenPos = StageManager.subCamera.camera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
			switch (_selectedWord){
			case 1:
				// The box sits -0.5 in x and +0.3 in y from the pointer at z -30; a pointer at
				// (1.0, 2.0) puts it at (0.5, 2.3, -30).
				Autumn_Box.transform.position = new Vector3 (_screenPos.x - 0.5f, _screenPos.y + 0.3f, -30);		
				break;
			case 2:
				Spring_Box.transform.position = new Vector3 (_screenPos.x - 0.5f, _screenPos.y + 0.3f, -30);		
				break;
			case 3:
				Summer_Box.transform.position = new Vector3 (_screenPos.x - 0.5f, _screenPos.y + 0.3f, -30);		
				break;
			case 4:
				Winter_Box.transform.position = new Vector3 (_screenPos.x - 0.5f, _screenPos.y + 0.3f, -30);		
				break;
			}
		}
	}
	
	/// <summary>
	/// Shows a wrong drop for 0.5 s in the slot that was hit, then sends the word back to where it
	/// was picked up, kept before the wait so a new pick meanwhile does not change it.
	/// </summary>
	IEnumerator WordColor (GameObject obj, GameObject objBox){
		Vector3 wordPos = _wordPos;
		SoundController.PlaySound (SoundController.Wrong);
		obj.renderer.material.mainTextureOffset =  new Vector2 (0, -1f / 3f);				
		obj.animation.Play ("WrongWord");
		// Reads the shared hit of the release that started this coroutine; these positions must
		// match the correct-drop positions in MouseButtonUp.
		if (hit.transform.name == "WordGame_WordSlot_Autumn") {
			objBox.transform.position = new Vector3 (2.16f, 0.58f, -29f);
		} else if (hit.transform.name == "WordGame_WordSlot_Spring") {
			objBox.transform.position = new Vector3 (-0.528f, -0.737f, -29f);
		} else if (hit.transform.name == "WordGame_WordSlot_Summer") {
			objBox.transform.position = new Vector3 (0.86f, 1.442f, -29f);
		} else if (hit.transform.name == "WordGame_WordSlot_Winter") {
			objBox.transform.position = new Vector3 (-3.277f, -0.305f, -29f);
		}

		yield return new WaitForSeconds (0.5f);
		obj.renderer.material.mainTextureOffset = new Vector2 (0, 0);
		objBox.transform.position = wordPos;
		// Re-enabling the collider is what lets the player pick this word again.
		obj.collider.enabled = true;
	}
	
	//게임 시작 : 보여주기
	void ShowWordGame(){
		// Reveals the board and all four words with their colliders on; it does not reset
		// _correctCnt, box positions or WordGameStart.
		BG.renderer.enabled = true;
		BG.collider.enabled = true;
		Autumn.renderer.enabled = true;
		Autumn.collider.enabled = true;
		Summer.renderer.enabled = true;
		Summer.collider.enabled = true;
		Winter.renderer.enabled = true;
		Winter.collider.enabled = true;
		Spring.renderer.enabled = true;
		Spring.collider.enabled = true;
		Black.renderer.enabled = true;
		Black.collider.enabled = true;

		Autumn_Word.renderer.enabled = true;
		Autumn_Word.collider.enabled = true;
		Summer_Word.renderer.enabled = true;
		Summer_Word.collider.enabled = true;
		Winter_Word.renderer.enabled = true;
		Winter_Word.collider.enabled = true;
		Spring_Word.renderer.enabled = true;
		Spring_Word.collider.enabled = true;
	}
	
	//게임 끝 : 감추기
	void HideWordGame(){
		// The completion sound plays at once; the board hides a second later.
		StartCoroutine (HideWordGameDelay());
		SoundController.PlaySound (SoundController.MiniGameComplete);
	}

	IEnumerator HideWordGameDelay(){
		yield return new WaitForSeconds (1);

		BG.renderer.enabled = false;
		BG.collider.enabled = false;
		Autumn.renderer.enabled = false;
		Autumn.collider.enabled = false;
		Summer.renderer.enabled = false;
		Summer.collider.enabled = false;
		Winter.renderer.enabled = false;
		Winter.collider.enabled = false;
		Spring.renderer.enabled = false;
		Spring.collider.enabled = false;
		Black.renderer.enabled = false;
		Black.collider.enabled = false;
		
		Autumn_Word.renderer.enabled = false;
		Autumn_Word.collider.enabled = false;
		Summer_Word.renderer.enabled = false;
		Summer_Word.collider.enabled = false;
		Winter_Word.renderer.enabled = false;
		Winter_Word.collider.enabled = false;
		Spring_Word.renderer.enabled = false;
		Spring_Word.collider.enabled = false;
		
		WordGameStart = 0;

		// Set before TextEventOn is sent, so a receiver that reads this static sees state 1.
		Stage12Interaction.textState = 1;
		_onuleBox.SendMessage ("TextEventOn", SendMessageOptions.DontRequireReceiver);
	}
}
