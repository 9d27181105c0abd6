/*
 * Shows a stage-specific hint popup whose background page can be stepped forward and back with
 * on-screen buttons. Start finds the background and three button objects by name and loads the
 * first page for StageManager.StageInfo. While the static _hintClose flag is false, each
 * left-button press casts a ray from StageManager.subCamera and swaps the hit button to a focus
 * texture. The release casts the same stored ray again to play a sound, restore the normal texture
 * and act. Close sends HideHintPopUp to this object, while Next and Prev move _hintState around a
 * fixed per-stage ring of background textures.
 */
using UnityEngine;

/// <summary>
/// Only _hintClose is static, so every instance of this component and any other script read and
/// write that one flag, while the page fields and _hintState belong to each instance.
/// </summary>
public class UI_HintControl : MonoBehaviour
{
    /// <summary>
    /// The page is this object's material main texture, so every page change in Start, HintNext and
    /// HintPrev replaces the texture instead of switching objects.
    /// </summary>
    private GameObject _bg;      //백그라운드
    /// <summary>
    /// These three references are used only to swap button textures; which button was clicked is
    /// decided by the hit object's name, not by comparing against these fields.
    /// </summary>
    private GameObject _close;   //파일팝업창 닫기 버튼
    private GameObject _next;     //다음
    private GameObject _prev;      //이전

    //이벤트 체크 변수
    public static bool _hintClose = false;

    /// <summary>
    /// Index of the page now shown within the current stage's ring, starting at 0 in Start: 0 to 1
    /// for stages 1 and 6, 0 to 2 for stages 3, 7 and 9, 0 to 3 for stage 4, 0 to 4 for stage 5 and
    /// 0 to 6 for stage 10; other stages keep it at 0.
    /// </summary>
    private int _hintState = 0;

    /// <summary>
    /// Kept as fields because the ray built on the press frame is reused unchanged on the release
    /// frame.
    /// </summary>
    private RaycastHit hit;
    private Ray ray;


    void Start()
    {
        // GameObject.Find returns only active objects with exactly these names, so all four must
        // be active in the scene when Start runs; otherwise a field stays null and the texture
        // assignments below throw.
        _bg = GameObject.Find("UI_HintBG");
        _close = GameObject.Find("UI_HintClose");
        _next = GameObject.Find("UI_HintNext");
        _prev = GameObject.Find("UI_HintPrev");

        // Update ignores all input while this is true, so clicks do nothing until some code sets
        // this public static flag to false.
        _hintClose = true;

        // State 0 always pairs with the page loaded by the switch below, which is what HintNext
        // and HintPrev assume when they step from it.
        _hintState = 0;

        //스테이지별 텍스쳐 로드
        switch (StageManager.StageInfo)
        {
            //스테이지1
            case 1:
                // Each texture loaded here is a stage's state-0 page, and HintNext and HintPrev
                // load the same texture whenever they set _hintState back to 0, so a change here
                // must be mirrored there. Resources.Load returns null for a missing path, which
                // leaves the material with no texture. StageInfo values with no case, such as 8,
                // leave whatever texture _bg already had.
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_01") as Texture2D;
                break;
            //스테이지2
            case 2:
                // Stages 2 and 11 have a first page here but no case in HintNext or HintPrev, so
                // on those stages Next and Prev only play the sound, restore the button and log 0.
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_29") as Texture2D;
                break;
            //스테이지3
            case 3:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_03") as Texture2D;
                break;
            //스테이지4
            case 4:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_05") as Texture2D;
                break;
            //스테이지5
            case 5:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_09") as Texture2D;
                break;
            //스테이지6
            case 6:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_13") as Texture2D;
                break;
            //스테이지7
            case 7:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_25") as Texture2D;
                break;
            //스테이지9
            case 9:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_26") as Texture2D;
                break;
            //스테이지10
            case 10:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_17") as Texture2D;
                break;
            //스테이지11
            case 11:
                _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_23") as Texture2D;
                break;
        }
    }


    void Update()
    {
        // Both the press and the release handling sit behind this check, so clearing the flag
        // between a press and its release leaves that button in its focus texture.
        if (_hintClose == false)
        {
            // On a press, the button under the pointer gets its focus texture; nothing else
            // happens until the release.
            if (Input.GetMouseButtonDown(0))
            {
                // 마우스가 클릭된 곳에 Ray(광선)을 생성한다
                // Uses the stage's sub camera rather than the main camera, so the buttons must be
                // visible to that camera for the ray to hit them.
                ray = StageManager.subCamera.camera.ScreenPointToRay(Input.mousePosition);

                // 광선을 발사하여 부딛힌 오브젝트가 있다면
                if (Physics.Raycast(ray, out hit))
                {
                    // Physics.Raycast only hits colliders, so each button needs a collider, and
                    // its name must match the case label exactly. A hit on any other object,
                    // including the background, falls through without effect.
                    switch (hit.transform.name)
                    {
                        case "UI_HintClose":
                            //_close에 글로우가 들어간 텍스처로 변경
                            _close.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/btn_close_300x98_focus") as Texture2D;
                            break;

                        case "UI_HintNext":
                            _next.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/btn_next_56x94_focus") as Texture2D;
                            break;

                        case "UI_HintPrev":
                            _prev.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/btn_next_56x94_focus") as Texture2D;
                            break;
                    }
                }
            }

            // The ray is not rebuilt here, so the release is judged at the point where the button
            // was pressed. For example, pressing on Next and releasing over Close still runs the
            // Next case. If press and release fall in the same frame, the ray was just refreshed
            // above.
            if (Input.GetMouseButtonUp(0))
            {
                // 광선을 발사하여 부딛힌 오브젝트가 있다면
                if (Physics.Raycast(ray, out hit))
                {
                    // Each case restores the normal texture before acting, so the button does not
                    // stay in its focus look after the click.
                    switch (hit.transform.name)
                    {
                        //뒤로가기 버튼
                        case "UI_HintClose":
                            SoundController.PlaySound(SoundController.UI_Button1);      //// 팝업창 클로즈 버튼 클릭 사운드//
                            _close.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/btn_close_300x98_nor") as Texture2D;
                            // SendMessage calls HideHintPopUp on every MonoBehaviour on this
                            // GameObject, and DontRequireReceiver suppresses the error when none
                            // has it. _hintState and the current page are left as they are, and
                            // only Start resets them.
                            transform.SendMessage("HideHintPopUp", SendMessageOptions.DontRequireReceiver);
                            break;

                        case "UI_HintNext":
                            SoundController.PlaySound(SoundController.HintNext);      //// 다음 이전 버튼 클릭 사운드//
                            _next.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/btn_next_56x94_nor") as Texture2D;
                            // HintNext runs after the texture swap and sound, so a stage with no
                            // page ring still gets the click feedback.
                            HintNext();
                            break;

                        case "UI_HintPrev":
                            SoundController.PlaySound(SoundController.HintNext);      //// 다음 이전 버튼 클릭 사운드//
                            _prev.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/btn_next_56x94_nor") as Texture2D;
                            HintPrev();
                            break;
                    }
                }
            }
        }
    }

    //다음 팝업
    //h1-> h2-> h1
    void HintNext()
    {
        //스테이지1
        switch (StageManager.StageInfo)
        {
            // Every stage block keeps one state-to-texture table that Start and HintPrev share.
            // Next moves to state plus one, wrapping the last state to 0. Stage 1 has two pages,
            // so state 0 loads h_02 and sets 1, and state 1 loads h_01 and sets 0, exactly as
            // HintPrev does.
            case 1:
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_02") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_01") as Texture2D; 
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지3
            //h27-> h04 -> h03 -> h27        
            case 3:
                // Start shows h_03 at state 0, so pressing Next gives h_27 at 1, h_04 at 2, then
                // h_03 at 0 again.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_27") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_04") as Texture2D; 
                        _hintState = 2;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_03") as Texture2D; 
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지4
            //h06-> h07-> h08-> h05-> h06
            case 4:
                // Start shows h_05 at state 0; four presses load h_06, h_07, h_08 and h_05,
                // leaving the state at 1, 2, 3 and back at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_06") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_07") as Texture2D;
                        _hintState = 2;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_08") as Texture2D;
                        _hintState = 3;
                        break;
                    case 3:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_05") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지5
            //h09-> h28-> h10-> h11-> h12-> h09
            case 5:
                // Five-page ring starting from h_09 at state 0; the fifth press reloads h_09 and
                // wraps the state from 4 to 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_28") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_10") as Texture2D;
                        _hintState = 2;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_11") as Texture2D;
                        _hintState = 3;
                        break;
                    case 3:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_12") as Texture2D;
                        _hintState = 4;
                        break;
                    case 4:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_09") as Texture2D;  
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지6
            //h13-> h26-> h13
            case 6:
                // Two pages, so from either state Next simply toggles between h_26 at 1 and h_13
                // at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_26") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_13") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지7
            //h25 -> h14 -> h15 -> h25
            case 7:
                // Start shows h_25 at state 0; Next gives h_14 at 1, h_15 at 2, then h_25 at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_14") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_15") as Texture2D;
                        _hintState = 2;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_25") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지9
            //h26-> h16-> h30-> h26
            case 9:
                // Start shows h_26 at state 0; Next gives h_16 at 1, h_30 at 2, then h_26 at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_16") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_30") as Texture2D;
                        _hintState = 2;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_26") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지10
            //h17-> h18-> h19-> h20-> h21-> h22-> 31 -> 17
           case 10:
                // Seven-page ring, the longest here: states 1 to 5 are h_18 to h_22, state 6 is
                // h_31, and the seventh press returns to h_17 at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_18") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_19") as Texture2D;
                        _hintState = 2;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_20") as Texture2D;
                        _hintState = 3;
                        break;
                    case 3:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_21") as Texture2D;
                        _hintState = 4;
                        break;
                    case 4:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_22") as Texture2D;
                        _hintState = 5;
                        break;
                    case 5:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_31") as Texture2D;
                        _hintState = 6;
                        break;
                    case 6:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_17") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;
        }
        // Logs the state after every Next press, including stages with no case, where it stays 0.
        Debug.Log(_hintState);
    }

    //이전 팝업
    void HintPrev()
    {
        //스테이지1
        switch (StageManager.StageInfo)
        {
            // With two pages, Prev is the same toggle as Next: state 0 loads h_02 and sets 1, and
            // state 1 loads h_01 and sets 0.
            case 1:
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_02") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_01") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지3
            //h03 -> h27 -> h04 -> h03       
            case 3:
                // Each case sets the state one lower, and state 0 wraps to the last page. From the
                // start, Prev loads h_04 and sets 2, then h_27 at 1, then h_03 at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_04") as Texture2D;
                        _hintState = 2;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_03") as Texture2D;
                        _hintState = 0;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_27") as Texture2D;
                        _hintState = 1;
                        break;
                }
                break;

            //스테이지4
            //h05 -> h06 -> h07 -> h08 -> h05      
            case 4:
                // Example: with h_05 shown at state 0, Prev loads h_08 and sets 3. A following
                // Next then loads h_05 and sets 0, returning to the same page.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_08") as Texture2D;
                        _hintState = 3;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_05") as Texture2D;
                        _hintState = 0;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_06") as Texture2D;
                        _hintState = 1;
                        break;
                    case 3:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_07") as Texture2D;
                        _hintState = 2;
                        break;
                }
                break;

            //스테이지5
            //h09 -> h28 -> h10 -> h11 -> h12 -> h09    
            case 5:
                // State 0 wraps to h_12 at 4. Each later case loads the page one before and sets
                // the state one lower, matching the pairs HintNext uses.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_12") as Texture2D;
                        _hintState = 4;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_09") as Texture2D;
                        _hintState = 0;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_28") as Texture2D;
                        _hintState = 1;
                        break;
                    case 3:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_10") as Texture2D;
                        _hintState = 2;
                        break;
                    case 4:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_11") as Texture2D;
                        _hintState = 3;
                        break;
                }
                break;

            //스테이지6
            //h26 -> h13  
            case 6:
                // Same two-page toggle as HintNext for this stage, so Prev and Next give the same
                // result from either state.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_26") as Texture2D;
                        _hintState = 1;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_13") as Texture2D;
                        _hintState = 0;
                        break;
                }
                break;

            //스테이지7
            //h15-> h25-> h14-> h15
            case 7:
                // State 0 wraps to h_15 at 2; state 2 goes to h_14 at 1 and state 1 to h_25 at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_15") as Texture2D;
                        _hintState = 2;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_25") as Texture2D;
                        _hintState = 0;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_14") as Texture2D;
                        _hintState = 1;
                        break;
                }
                break;

            //스테이지9
            //h26-> h30-> h16-> h26 
            case 9:
                // State 0 wraps to h_30 at 2; state 2 goes to h_16 at 1 and state 1 to h_26 at 0.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_30") as Texture2D;
                        _hintState = 2;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_26") as Texture2D;
                        _hintState = 0;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_16") as Texture2D;
                        _hintState = 1;
                        break;
                }
                break;

            //스테이지10
            //h17-> h31-> h22-> h21-> h20-> h19-> h18-> h17
            case 10:
                // State 0 wraps to h_31 at 6. Each other case n loads the page HintNext shows at n
                // minus 1, so adding a page means renumbering all three tables together.
                switch (_hintState)
                {
                    case 0:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_31") as Texture2D;
                        _hintState = 6;
                        break;
                    case 1:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_17") as Texture2D;
                        _hintState = 0;
                        break;
                    case 2:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_18") as Texture2D;
                        _hintState = 1;
                        break;
                    case 3:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_19") as Texture2D;
                        _hintState = 2;
                        break;
                    case 4:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_20") as Texture2D;
                        _hintState = 3;
                        break;
                    case 5:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_21") as Texture2D;
                        _hintState = 4;
                        break;
                    case 6:
                        _bg.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/Hint/h_22") as Texture2D;
                        _hintState = 5;
                        break;
                }
                break;
        }
        // Logs the state after every Prev press, including stages with no case, where it stays 0.
        Debug.Log(_hintState);
    }
}
