/*
 * Runs a 14-card pairs game as a state machine kept in static fields that Card reads and writes.
 * In START, Update starts MakeStage to shuffle and deal two rows of seven. When a clicked card
 * sets cardNum and HIT, Update starts CheckCard, which keeps the first pick in lastNum and
 * compares the second against it. Mismatches are turned back after 0.7 s, and matches are recorded
 * in arHit. Once all 14 cards are matched, ClearState removes the cards and hands control back to
 * Stage9Interaction.
 */
using UnityEngine;
using System.Collections;

public class CardGameManager : MonoBehaviour {
    
    public static int cardNum=0;
    private int lastNum=0;
    
    /// <summary>
    /// Both arrays are indexed by card number 1 to 14; index 0 is never used.
    /// </summary>
    private int[] arCard = new int[15];
    private int[] arHit = new int[15];
    
    private int tmp;
    
    private GameObject Onule;
	
    public enum STATE {START, CLEAR, HIT, WAIT, IDLE};
    
    public static STATE state = STATE.START;
    
    // Use this for initialization
    void Start () {
		Onule = GameObject.Find("OnuleBox");
		state = STATE.START;
    }
    
    // Update is called once per frame
    void Update () {
		if (Stage9Interaction._cardGameState == 1) {
	        switch (state) {
	        case CardGameManager.STATE.START:
	            StartCoroutine(MakeStage());
	            break;
	        case CardGameManager.STATE.HIT:
	            StartCoroutine(CheckCard());
	            break;
	        }
		}
    }
    
    IEnumerator CheckCard() {
        
        // Set first because Update starts a new coroutine on every frame the state is HIT; WAIT
        // keeps a second CheckCard from starting on the next frame.
        state = CardGameManager.STATE.WAIT;
        
        // Card numbers start at 1, so lastNum 0 means no first pick is pending; this pick becomes
        // it and the game waits for a second.
        if (lastNum == 0) {
            lastNum = cardNum;
            state = CardGameManager.STATE.IDLE;
            yield break;
        }
        
        // Both numbers map to their pair image the same way Card.ShowCard does, e.g. cards 5 and 6
        // both give 3 and so match.
        int img1 = ( cardNum + 1)/2;
        int img2 = ( lastNum + 1)/2;
        
        if (img1 != img2) {
            
            yield return new WaitForSeconds(0.7f);
            
            GameObject obj = GameObject.Find("Card" + lastNum);
            obj.SendMessage("CloseCard", SendMessageOptions.DontRequireReceiver);
            obj = GameObject.Find("Card" + cardNum);
            obj.SendMessage("CloseCard", SendMessageOptions.DontRequireReceiver);
            // cardNum is cleared along with lastNum so no stale pick remains, and only then does
            // IDLE let new picks in.
            lastNum = cardNum = 0; 
            
            state = CardGameManager.STATE.IDLE;
            yield break;
        }
        
        if(img1 == img2) {
        	SoundController.PlaySound(SoundController.Correct);
        }
        
        if ( CheckClear() == true ) {
			SoundController.PlaySound(SoundController.MiniGameComplete);
            // state stays WAIT from here on, so Update starts nothing more for this game.
            StartCoroutine(ClearState());
            yield break;
        }
        
        // A matched pair stays open; each card's own isOpen flag keeps it from being picked again.
        lastNum = 0;
        state = CardGameManager.STATE.IDLE;
    }
    
    bool CheckClear(){
        
        // Marks the pair just matched, then counts marked cards; a count of 14 means all seven
        // pairs are done.
        arHit[lastNum] = 1;
        arHit[cardNum] = 1;
        
        int cnt = 0;
        
        for (int n = 1; n <= 14; ++n) {
            if (arHit[n] == 1) ++cnt;
        }
        
       return cnt == 14? true: false; 
    }

    IEnumerator ClearState() {
        yield return new WaitForSeconds(1.0f);
        
        for (int n = 1; n <= 14; ++n) {
            GameObject obj = GameObject.Find("Card" + n);
            Destroy(obj);
        }
        
        lastNum = cardNum = 0;
        
        Camera.mainCamera.transform.position = new Vector3(0, 0, -50);
		StageManager.subCamera.transform.position = new Vector3(0, 0, -50);
		
		Stage9Interaction._cardGameState = 0;
		Stage9Interaction._talkState = 2;
		StageManager.control2 = 0;
		
		yield return new WaitForSeconds(1.0f);
		Onule.SendMessage("UITextBGOn", SendMessageOptions.DontRequireReceiver);
    }
    
    IEnumerator MakeStage() {
        // Leaving START at once keeps Update from dealing again on the next frame.
        state = CardGameManager.STATE.WAIT;
        
        // Shuffling also clears arHit, so a new deal starts with no matches.
        Shuffling();
        int n = 1;
        
        for(int j = 0; j >= -1; j--)
	        for(int i = 0; i <= 6; i++) {
	            
	            GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/MiniGameCard/Card"));
	            GameObject obj2 = (GameObject)Instantiate(Resources.Load("Prefab/MiniGameCard/CardShadow"));
	            
	            if(j==0) {
	            	// Top row: x runs from -3 to 3 at y = 1, e.g. i = 0 puts the card at (-3, 1,
	            	// 9) and its shadow at (-3.441, 1.65, 9.5), up-left of it and behind it.
	            	obj.transform.position = new Vector3(i-3, j+1, 9.0f);
	            	obj2.transform.position = new Vector3(i-3.441f, j+1.65f, 9.5f);
	            } else if( j==-1) {
	            	// Bottom row sits at y = -1, with its shadows at y = -0.35.
	            	obj.transform.position = new Vector3(i-3, j, 9.0f);
	            	obj2.transform.position = new Vector3(i-3.441f, j+0.65f, 9.5f);
	            }
	            	

	            // n walks from 1 to 14 across both rows, so each card is named after the next
	            // shuffled number, which Card parses back into cardNum.
	            obj.name = "Card" + arCard[n++];

	            yield return new WaitForSeconds(0.05f);
        	}
        
        state = CardGameManager.STATE.IDLE;
        
        yield return new WaitForSeconds(0.1f);
        StageManager.control2 = 0;
    }
    
    void Shuffling() {
        for (int n = 1; n <= 14; ++n) {
            arCard[n] = n;
            arHit[n] = 0;
        }
        
        for (int n = 1; n <= 10; ++n) {
            // Random.Range with ints excludes the upper bound, so both indices fall in 1 to 14;
            // when first equals second, that swap leaves the order unchanged.
            int first = Random.Range(1, 15);
            int second = Random.Range(1, 15);
            
            tmp = arCard[first];
            arCard[first] = arCard[second];
            arCard[second] = tmp;
        }
    }
}
