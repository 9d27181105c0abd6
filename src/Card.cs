/*
 * Handles clicks on memory-game cards and the card side of the pairing handshake with
 * CardGameManager. While Stage9Interaction._cardGameState is 1, a left click is raycast from the
 * mouse, and a hit object whose name starts with "Card" is sent CardOpen. CardOpen reports the
 * card's number through CardGameManager's static cardNum and sets its state to HIT. The manager
 * later sends CloseCard back to both cards of a failed pair.
 */
using UnityEngine;
using System.Collections;

public class Card : MonoBehaviour {

	Ray ray;
    RaycastHit hit; 
	
	public GameObject Shadow;
	
	private GameObject Onule;
	
	private int cardNum = 0;
	private bool isOpen = false;
	
	// Use this for initialization
	void Start () {
		Onule = GameObject.Find("OnuleBox");
	}
	
	// Update is called once per frame
	void Update () {
		// Every card runs this check, so one click raycasts once per card and the hit card can
		// receive CardOpen several times in that frame; the first call sets isOpen and state HIT,
		// so the repeats are ignored.
		if (Stage9Interaction._cardGameState == 1
				&& Input.GetMouseButtonDown (0)) {
            ClickCheck();
        }
	}
	
	void ClickCheck(){
       ray = Camera.mainCamera.ScreenPointToRay (Input.mousePosition);
       if (Physics.Raycast(ray, out hit) == false) return;
       if (hit.transform.name.Substring(0, 4) == "Card") {
            hit.transform.SendMessage("CardOpen", SendMessageOptions.DontRequireReceiver);
       } 
	}
	
	void CardOpen(){
			// Accepted only on a closed card while the manager is IDLE, so no card opens during
			// dealing or while a pair is being checked.
			if (isOpen == false && CardGameManager.state == CardGameManager.STATE.IDLE) {
			SoundController.PlaySound(SoundController.CardOpen);
			
			isOpen = true;
			
			animation.Play("CardTouch");
			// The number comes from the object name the manager assigned when dealing, e.g.
			// "Card7" gives 7.
			cardNum = int.Parse(transform.name.Substring(4));
			CardGameManager.state = CardGameManager.STATE.HIT;
			CardGameManager.cardNum = cardNum;
	     }
	}
	
	void CloseCard(){
		
		animation.Play("CardTouch2");
		isOpen=false;
	}
	
	IEnumerator Test(){
		
		hit.transform.animation.Play("CardTouch");
		yield return new WaitForSeconds(0.5f);
		hit.transform.animation.Play("CardTouch2");
		
		yield return new WaitForSeconds(0.5f);
		
		StageManager.subCamera.transform.position = new Vector3(0, 0, -50);
		Camera.mainCamera.transform.position = new Vector3(0, 0, -50);
		
		Stage9Interaction._cardGameState = 0;
		Stage9Interaction._talkState = 2;
		StageManager.control2 = 0;
		
		Onule.SendMessage("UITextBGOn", SendMessageOptions.DontRequireReceiver);
	}
	
	void ShowCard(){
		// Cards 2k-1 and 2k share image k through integer division: cards 7 and 8 both give
		// (7+1)/2 = (8+1)/2 = 4.
		int pair = (cardNum+1)/2;
		renderer.material.mainTexture = Resources.Load("Texture/Stage9/MiniGameCard/Card0"+pair) as Texture2D;
	}
	
	void HideCard(){
		renderer.material.mainTexture = Resources.Load("Texture/Stage9/MiniGameCard/c_back_176x268") as Texture2D;
	}
}
