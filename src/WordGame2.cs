/*
 * Runs a three-round matching mini-game in which the player drags icons (Word_N) onto labels
 * (String_N) with the same number. RandomSelect shuffles the twenty word numbers into _randNum and
 * the five icon slots into _stringPosRand, then SetMiniGame lays out the five words that start at
 * _randNum[tempNum]. Update routes mouse input to MouseClickDown, MouseClick and MouseClickUp,
 * which pick up an icon, drag it and judge the drop by object names. Five correct drops lead
 * through HideMiniGame to the next round or, after the third, to OnuleBox; a wrong drop runs
 * WrongWordSelect, which locks input for half a second.
 */
using UnityEngine;
using System.Collections;

public class WordGame2 : MonoBehaviour {

 
    /// <summary>
    /// Index i holds the scene object named Word_(i+1), and _wordName[i] holds String_(i+1), so one
    /// index pairs an icon with its label.
    /// </summary>
    private GameObject[] _wordIcon;
    private GameObject[] _wordName;
    /// <summary>
    /// _alphaBlack and _wordBG are shown by SetMiniGame and hidden by HideMiniGame; the backdrop's
    /// collider is switched on with it, so raycasts from presses and releases away from the words
    /// land on it.
    /// </summary>
    private GameObject _alphaBlack;
    private GameObject _wordBG;
    /// <summary>
    /// Looked up by name in Start and used only when the last round ends, to receive TextEventOn.
    /// </summary>
    private GameObject _onuleBox;

    /// <summary>
    /// Counts finished rounds: 0 to 2 while playing, 3 once the game is over; HideMiniGame uses it
    /// to choose between the next layout and the finish.
    /// </summary>
    private int MiniGameRound;
    private int _tempRandNum;
    /// <summary>
    /// 0 when nothing is held; k from 1 to 5 means the round's k-th icon,
    /// _wordIcon[_randNum[tempNum + k - 1] - 1], is being dragged.
    /// </summary>
    private int _selectedIcon;
    /// <summary>
    /// Correct drops in the current round; reaching 5 ends the round.
    /// </summary>
    private int _correctCnt;
    /// <summary>
    /// After RandomSelect, a permutation of the word numbers 1 to 20; entries are 1-based, hence
    /// the "- 1" on every lookup into _wordIcon and _wordName.
    /// </summary>
    private int[] _randNum ;
    /// <summary>
    /// Index of the current round's first entry in _randNum: 0, 5 or 10 during play.
    /// </summary>
    private int tempNum;
    /// <summary>
    /// Input gate checked by Update: 0 lets mouse handling run, and WrongWordSelect holds it at 1
    /// for its 0.5 s wait.
    /// </summary>
    private int control;

    /// <summary>
    /// Permutation of 0 to 4 that sends the round's i-th icon to slot
    /// _stringPos[_stringPosRand[i]]; it is drawn once in RandomSelect, so all rounds of one game
    /// use the same slot order.
    /// </summary>
    private int[] _stringPosRand;
    /// <summary>
    /// Set by RandomSelect and cleared when the third round ends; Update handles no mouse input
    /// while it is false.
    /// </summary>
    public static bool _wordGameStart;

    /// <summary>
    /// Shared between handlers: MouseClickDown and MouseClickUp store a ray here, and MouseClick
    /// raycasts along whichever was stored last rather than from the current pointer.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// Hit recorded at press; at release its object name is compared with that of the object under
    /// the pointer.
    /// </summary>
    private RaycastHit _pressHit;
    private Vector3 _screenPos;
    /// <summary>
    /// Start position of the dragged icon, restored when the drop is wrong.
    /// </summary>
    private Vector3 _iconPos;
    private Vector3[] _stringPos;
	// Use this for initialization
	void Start () {
        MiniGameRound = 0;
        control = 0;
        _wordIcon = new GameObject[20];
        _wordName = new GameObject[20];
        _randNum = new int[20];
        _stringPos = new Vector3[5];
        _stringPosRand = new int[5];
        _alphaBlack = GameObject.Find("AlphaBlackBG70Per");
        _wordBG = GameObject.Find("WordGameBG");
        _onuleBox = GameObject.Find("OnuleBox");
        _wordGameStart = false;
        _selectedIcon = 0;
        _correctCnt = 0;
        tempNum = 0;
        for (int i = 0; i < 15; i++)
        {
            _randNum[i] = 0;
        }
        // Objects are found by exact name, so Word_1 to Word_20 and String_1 to String_20 must all
        // exist in the scene; GameObject.Find returns null for a missing one.
        for (int i = 0; i < 20; i++)
        {
            _wordIcon[i] = GameObject.Find("Word_" + (1+i));
            _wordName[i] = GameObject.Find("String_" + (1+i));
        }
        // Rows are about 0.83 apart, from y 2.039 down to -1.295; the positions MouseClickUp gives
        // to matched icons reuse these same heights.
        _stringPos[0] = new Vector3(-2.876f, 2.039f, -28.5f);
        _stringPos[1] = new Vector3(-2.876f, 1.208f, -28.5f);
        _stringPos[2] = new Vector3(-2.876f, 0.377f, -28.5f);
        _stringPos[3] = new Vector3(-2.876f, -0.464f, -28.5f);
        _stringPos[4] = new Vector3(-2.876f, -1.295f, -28.5f);

    }

    // Update is called once per frame
    void Update () {
        // Order matters within one frame: the held handler runs first, then press, then release,
        // so on the press frame MouseClick still works with the selection and ray left from
        // earlier events.
        if (_wordGameStart && control == 0)
        {
            if (Input.GetMouseButton(0))
            {
                MouseClick();
            }
            if (Input.GetMouseButtonDown(0))
            {
                MouseClickDown();
            }
            if (Input.GetMouseButtonUp(0))
            {
                MouseClickUp();
            }
        }
	}
    /// <summary>
    /// While the button is held, moves the selected icon to the pointer's world position from the
    /// sub camera, shifted by -0.5 in x and +0.3 in y, at z -32, off the -28.5 plane of the slots.
    /// </summary>
    private void MouseClick()
    {
        // The test only needs the stored ray to hit something; where the icon goes comes from the
        // current mouse position.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            _screenPos = StageManager.subCamera.camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            // Case k moves the icon at _randNum[tempNum + k - 1]; a value of 0 matches no case, so
            // nothing moves.
            switch (_selectedIcon)
            {
                case 1:
                    _wordIcon[_randNum[tempNum] - 1].transform.position = new Vector3(_screenPos.x - .5f, _screenPos.y +.3f, -32f);
                    break;
                case 2:
                    _wordIcon[_randNum[tempNum + 1] - 1].transform.position = new Vector3(_screenPos.x - .5f, _screenPos.y + .3f, -32f);
                    break;
                case 3:
                    _wordIcon[_randNum[tempNum + 2] - 1].transform.position = new Vector3(_screenPos.x - .5f, _screenPos.y + .3f, -32f);
                    break;
                case 4:
                    _wordIcon[_randNum[tempNum + 3] - 1].transform.position = new Vector3(_screenPos.x - .5f, _screenPos.y + .3f, -32f);
                    break;
                case 5:
                    _wordIcon[_randNum[tempNum + 4] - 1].transform.position = new Vector3(_screenPos.x - .5f, _screenPos.y + .3f, -32f);
                    break;
            }
        }
            
    }
    private void MouseClickDown()
    {
        // The press ray comes from StageManager.subCamera, while the release in MouseClickUp casts
        // from Camera.mainCamera.
        ray = StageManager.subCamera.camera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            // Kept for MouseClickUp, which reads its name after hit has been overwritten by the
            // release raycast.
            _pressHit = hit;
            _screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            Debug.Log(hit.transform.gameObject);
            // The five branches test the round's icons in order and differ only in which icon's
            // position is remembered and in the value given to _selectedIcon.
            if (hit.transform.gameObject == _wordIcon[_randNum[tempNum]-1]) 
            {
                Debug.Log(_wordIcon[_randNum[tempNum] - 1]);
                _iconPos = _wordIcon[_randNum[tempNum] - 1].transform.position;
                // With all five colliders off, the release raycast can't hit any of the round's
                // icons and reaches what lies under them, and no second icon can be picked up
                // during the drag.
                _wordIcon[_randNum[tempNum] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = false;
                _selectedIcon = 1;
            }
            else if (hit.transform.gameObject == _wordIcon[_randNum[tempNum + 1] - 1])
            {
                Debug.Log(_wordIcon[_randNum[tempNum + 1] - 1]);
                _iconPos = _wordIcon[_randNum[tempNum + 1] - 1].transform.position;
                _wordIcon[_randNum[tempNum] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = false;
                _selectedIcon = 2;
            }
            else if (hit.transform.gameObject == _wordIcon[_randNum[tempNum + 2] - 1])
            {
                Debug.Log(_wordIcon[_randNum[tempNum + 2] - 1]);
                _iconPos = _wordIcon[_randNum[tempNum + 2] - 1].transform.position;
                _wordIcon[_randNum[tempNum] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = false;
                _selectedIcon = 3;
            }
            else if (hit.transform.gameObject == _wordIcon[_randNum[tempNum + 3] - 1])
            {
                Debug.Log(_wordIcon[_randNum[tempNum + 3] - 1]);
                _iconPos = _wordIcon[_randNum[tempNum + 3] - 1].transform.position;
                _wordIcon[_randNum[tempNum] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = false;
                _selectedIcon = 4;
            }
            else if (hit.transform.gameObject == _wordIcon[_randNum[tempNum + 4] - 1])
            {
                Debug.Log(_wordIcon[_randNum[tempNum + 4] - 1]);
                _iconPos = _wordIcon[_randNum[tempNum + 4] - 1].transform.position;
                _wordIcon[_randNum[tempNum] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = false;
                _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = false;
                _selectedIcon = 5;
            }
            else
                _selectedIcon = 0;
            Debug.Log(_selectedIcon);
        }
        
    }
    private void MouseClickUp()
    {
        ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
        // Runs only when an icon was picked up and the release ray hits a collider.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity) && _selectedIcon != 0)
        {
            _screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            // Match rule by name: "String_7" minus its 7-character prefix equals "Word_7" minus
            // its 5-character prefix. Only a release that ends an icon's drag gets here, while the
            // round's icons have no colliders.
            if (hit.transform.name.Substring(7) == _pressHit.transform.name.Substring(5))
            {
                Debug.Log(hit.transform.name.Substring(7));
                Debug.Log(_pressHit.transform.name.Substring(5));
                SoundController.PlaySound(SoundController.Correct);
                switch (_selectedIcon)
                {
                    case 1:
                        // A match means both objects share one word number, so the k-th icon's
                        // label is on row k, and the icon is parked at x -0.545 at slot k's height
                        // beside it; e.g. case 2 parks at y 1.208, next to the label at y 1.072,
                        // whatever slot the icon started in.
                        _wordIcon[_randNum[tempNum] - 1].transform.position = new Vector3(-.545f, 2.039f, -28.4f);
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = false;
                        _wordIcon[_randNum[tempNum] - 1].GetComponent<BoxCollider>().center = new Vector3(.355f, -.355f, 80f);
                        // Re-enabling the other four includes any icons matched earlier this
                        // round; those keep the BoxCollider centre set when they were matched.
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        // The label loses its collider and shows the texture frame at V offset
                        // -2/3, so a later release can't land on it.
                        hit.transform.collider.enabled = false;
                        hit.transform.renderer.material.mainTextureOffset = new Vector2(0, -2f / 3f);
                        _correctCnt++;
                        break;
                    case 2:
                        _wordIcon[_randNum[tempNum + 1] - 1].transform.position = new Vector3(-.545f, 1.208f, -28.4f);
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = false;
                        _wordIcon[_randNum[tempNum + 1] - 1].GetComponent<BoxCollider>().center = new Vector3(.355f, -.355f, 80f);
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        hit.transform.collider.enabled = false;
                        hit.transform.renderer.material.mainTextureOffset = new Vector2(0, -2f / 3f);
                        _correctCnt++;
                        break;
                    case 3:
                        _wordIcon[_randNum[tempNum + 2] - 1].transform.position = new Vector3(-.545f, .377f, -28.4f);
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = false;
                        _wordIcon[_randNum[tempNum + 2] - 1].GetComponent<BoxCollider>().center = new Vector3(.355f, -.355f, 80f);
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        hit.transform.collider.enabled = false;
                        hit.transform.renderer.material.mainTextureOffset = new Vector2(0, -2f / 3f);
                        _correctCnt++;
                        break;
                    case 4:
                        _wordIcon[_randNum[tempNum + 3] - 1].transform.position = new Vector3(-.545f, -.464f, -28.4f);
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = false;
                        _wordIcon[_randNum[tempNum + 3] - 1].GetComponent<BoxCollider>().center = new Vector3(.355f, -.355f, 80f);
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        hit.transform.collider.enabled = false;
                        hit.transform.renderer.material.mainTextureOffset = new Vector2(0, -2f / 3f);
                        _correctCnt++;
                        break;
                    case 5:
                        _wordIcon[_randNum[tempNum + 4] - 1].transform.position = new Vector3(-.545f, -1.295f, -28.4f);
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = false;
                        _wordIcon[_randNum[tempNum + 4] - 1].GetComponent<BoxCollider>().center = new Vector3(.355f, -.355f, 80f);
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        hit.transform.collider.enabled = false;
                        hit.transform.renderer.material.mainTextureOffset = new Vector2(0, -2f / 3f);
                        _correctCnt++;
                        break;
                }
            }
            else
            {
                // Wrong drop: the icon returns to _iconPos from the press, all five colliders come
                // back, and WrongWordSelect marks whatever object the release hit.
                switch (_selectedIcon)
                {
                    case 1:
                        _wordIcon[_randNum[tempNum] - 1].transform.position = _iconPos;
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        StartCoroutine(WrongWordSelect());
                        break;
                    case 2:
                        _wordIcon[_randNum[tempNum + 1] - 1].transform.position = _iconPos;
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        StartCoroutine(WrongWordSelect());
                        break;
                    case 3:
                        _wordIcon[_randNum[tempNum + 2] - 1].transform.position = _iconPos; 
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        StartCoroutine(WrongWordSelect());
                        break;
                    case 4:
                        _wordIcon[_randNum[tempNum + 3] - 1].transform.position = _iconPos; 
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        StartCoroutine(WrongWordSelect());
                        break;
                    case 5:
                        _wordIcon[_randNum[tempNum + 4] - 1].transform.position = _iconPos;
                        _wordIcon[_randNum[tempNum] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 1] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 2] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 3] - 1].collider.enabled = true;
                        _wordIcon[_randNum[tempNum + 4] - 1].collider.enabled = true;
                        StartCoroutine(WrongWordSelect());
                        break;
                }
                Debug.Log(hit.transform.name.Substring(7));
                Debug.Log(_pressHit.transform.name.Substring(5));
            }
            
            // Five correct drops finish the round; tempNum moves to the next five entries here,
            // and SetMiniGame sets it again from MiniGameRound, e.g. after round 1 both give 10.
            if (_correctCnt == 5)
            {
                MiniGameRound++;
                tempNum += 5;
                _correctCnt = 0;
                // Both branches start HideMiniGame, which makes the check against 2 that decides
                // between the next round and the finish.
                if (MiniGameRound > 2)
                   StartCoroutine(HideMiniGame());
                else
                StartCoroutine(HideMiniGame());
            }
            // Cleared after every judged drop, correct or wrong, so MouseClick stops moving icons
            // until the next pick.
            _selectedIcon = 0;
        }
    }
    /// <summary>
    /// Starts a game by drawing a permutation of 1 to 20 into _randNum with rejection, redrawing
    /// any number already present; Random.Range with int arguments excludes the upper bound, so (1,
    /// 21) gives 1 to 20.
    /// </summary>
    private void RandomSelect()
    {
        
        int j = 0;
        _wordGameStart = true;
        for (int i = 0; i < 20; )
        {
            _tempRandNum = Random.Range(1, 21);
            for (j = 0; j < i; j++)
            {
                if (_randNum[j] == _tempRandNum)
                    break;
            }
            // j reaches i only when the scan finished without a break, meaning the number is new;
            // a duplicate leaves i unchanged and the loop draws again.
            if (i == j)
            {
                _randNum[i] = _tempRandNum;
                i++;
            }
        }

        int tempNum1 = 0;
        int tempNum2 = 0;
        // Same rejection scheme for the five slot indices 0 to 4; e.g. draws 3, 3, 0 keep 3, drop
        // the second 3, then keep 0.
        for (int i = 0; i < 5; )
        {
            tempNum1 = Random.Range(0, 5);
            for (tempNum2 = 0; tempNum2 < i; tempNum2++)
            {
                if (_stringPosRand[tempNum2] == tempNum1)
                    break;
            }
            if (i == tempNum2)
            {
                _stringPosRand[i++] = tempNum1;
            }
        }
        // Lays out the round given by MiniGameRound, which Start sets to 0.
        SetMiniGame(MiniGameRound);
    }
    /// <summary>
    /// Shows the backdrop and board, then enables the five words of round _round and places them:
    /// labels in a fixed column at x 0.264, icons in the slots picked by _stringPosRand.
    /// </summary>
    private void SetMiniGame(int _round)
    {
        int i;
        int j = 0;
        int _tempNum = 0;
        j = 0;
        _alphaBlack.renderer.enabled = true;
        _alphaBlack.collider.enabled = true;
        _wordBG.renderer.enabled = true;
        // Rounds 0, 1 and 2 start at _randNum entries 0, 5 and 10; any other value leaves j at 0
        // and tempNum unchanged. Three rounds use only entries 0 to 14, so five of the twenty
        // shuffled words are never laid out.
        switch (_round)
        {
            case 0:
                j = 0;
                tempNum = 0;
                break;
            case 1:
                j = 5;
                tempNum = 5;
                break;
            case 2:
                j = 10;
                tempNum = 10;
                break;
        }
        for (i = 0; i < 5; i++)
        {
            // Example: in round 1 with _randNum[5] = 12, i = 0 shows Word_12 and String_12, with
            // the label on the top row at y 1.889 and the icon at slot _stringPosRand[0].
            _tempNum = j + i;
            _wordIcon[_randNum[_tempNum] - 1].renderer.enabled = true;
            _wordIcon[_randNum[_tempNum] - 1].collider.enabled = true;
            _wordName[_randNum[_tempNum] - 1].renderer.enabled = true;
            _wordName[_randNum[_tempNum] - 1].collider.enabled = true;
            switch (i)
            {
                case 0:
                    _wordName[_randNum[_tempNum] - 1].transform.position = new Vector3(0.264f, 1.889f, -28.4f);
                    _wordIcon[_randNum[_tempNum] - 1].transform.position = _stringPos[_stringPosRand[0]];
                    break;
                case 1:
                    _wordName[_randNum[_tempNum] - 1].transform.position = new Vector3(0.264f, 1.072f, -28.4f);
                    _wordIcon[_randNum[_tempNum] - 1].transform.position = _stringPos[_stringPosRand[1]];
                    break;
                case 2:
                    _wordName[_randNum[_tempNum] - 1].transform.position = new Vector3(0.264f, 0.236f, -28.4f);
                    _wordIcon[_randNum[_tempNum] - 1].transform.position = _stringPos[_stringPosRand[2]];
                    break;
                case 3:
                    _wordName[_randNum[_tempNum] - 1].transform.position = new Vector3(0.264f, -0.619f, -28.4f);
                    _wordIcon[_randNum[_tempNum] - 1].transform.position = _stringPos[_stringPosRand[3]];
                    break;
                case 4:
                    _wordName[_randNum[_tempNum] - 1].transform.position = new Vector3(0.264f, -1.443f, -28.4f);
                    _wordIcon[_randNum[_tempNum] - 1].transform.position = _stringPos[_stringPosRand[4]];
                    break;
            }
        }
    }

    /// <summary>
    /// After a one-second pause, hides the backdrop, the board and all twenty icons and labels,
    /// then lays out the next round or, once MiniGameRound passes 2, finishes the game.
    /// </summary>
    IEnumerator HideMiniGame()
    {
        yield return new WaitForSeconds(1);
            _alphaBlack.renderer.enabled = false;
            _alphaBlack.collider.enabled = false;
            _wordBG.renderer.enabled = false;
            // Hides every word, not only the round's five, so icons parked beside their labels
            // disappear too.
            for (int i = 0; i < 20; i++)
            {
                _wordIcon[i].renderer.enabled = false;
                _wordIcon[i].collider.enabled = false;
                _wordName[i].renderer.enabled = false;
                _wordName[i].collider.enabled = false;
                
            }
            if (MiniGameRound <= 2)
                SetMiniGame(MiniGameRound);
            else if (MiniGameRound > 2)
            {
                // DontRequireReceiver means sending TextEventOn raises no error if nothing on
                // OnuleBox handles it.
                _onuleBox.SendMessage("TextEventOn", SendMessageOptions.DontRequireReceiver);
                // Clearing the flag stops Update from handling the mouse.
                _wordGameStart = false;
                SoundController.PlaySound(SoundController.MiniGameComplete);
            }
        


    }
    /// <summary>
    /// Locks input through control and StageManager.control2, plays the wrong sound and shows the
    /// hit object's texture at V offset -1/3 for 0.5 s before restoring offset 0.
    /// </summary>
    IEnumerator WrongWordSelect()
    {
        control = 1;
        StageManager.control2 = 1;
        SoundController.PlaySound(SoundController.Wrong);
        hit.transform.renderer.material.mainTextureOffset = new Vector2(0F, -0.33333334f);
        yield return new WaitForSeconds(0.5f);
        // hit is read again after the wait; control blocks every handler that writes hit, so it
        // still names the object from the failed drop.
        hit.transform.renderer.material.mainTextureOffset = new Vector2(0F, 0F);
        control = 0;
        StageManager.control2 = 0;
    }
    
}
