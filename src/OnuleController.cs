/*
 * Walks this object to a point chosen through StageManager and, on arrival, starts the interaction
 * tied to whatever was clicked in the current stage. SendMove records the target and sets
 * playerControl to 2. Update then calls OnuleMove every frame. OnuleMove lets the stage's
 * StageNPos method swap the target for a fixed stand point, steps toward it, and sets walk
 * animation and facing through Locations. Within 0.1 units the walk ends: playerControl returns to
 * 0, idle plays, and a per-stage switch on StageManager.hit's name or tag sends a message, usually
 * after setting playerControl to 1 and StageManager.control to 2. Most state is public static,
 * shared with other scripts and reset in Start.
 */
using UnityEngine;

/// <summary>
/// Start looks up scene objects by tag and name. _onule, _onuleShadow and _onuleShadow2 are
/// dereferenced without checks, in Start and in Locations, so the scene must contain them. _goggle
/// is read only in the stage 1 arrival case, and the extra models only under matching StageInfo
/// checks.
/// </summary>
public class OnuleController : MonoBehaviour {
    RaycastHit hit;
    Ray ray;

    /// <summary>
    /// Read only in the stage 3 JangSang arrival case. A value of 1 or 0 sends different messages
    /// to the clicked object, and any other value does nothing there. In this class only Start
    /// writes it.
    /// </summary>
    public static int _endCheck; //스테이지 3 마무리 키워드 //
    public static int _endCheck2; //스테이지 5 마무리 키워드 //

    /// <summary>
    /// Movement state, public static so other scripts can read and write it. A value of 2 means a
    /// walk is running and Update calls OnuleMove each frame. Arrival sets it to 0, and many
    /// arrival cases then set it to 1 to hand control to an interaction. This class never moves it
    /// back from 1.
    /// </summary>
    public static int playerControl;
    /// <summary>
    /// Stage 1 progress. Arrival moves it from 0 to 1 once the goggle renderer is enabled, and the
    /// twister trigger case branches on 0, 1 or 2. This class never assigns 2.
    /// </summary>
    public static int _stage1Stage;
    public static int smellAni;
    public static int walkState;
    /// <summary>
    /// Units per second passed to MoveTowards; Start sets it to 1.
    /// </summary>
    private float speed;

    private Vector3 OnuleDirection;
    /// <summary>
    /// Current walk target. SendMove sets it to the click point, and the StageNPos methods may
    /// overwrite it on every frame of the walk. Only x and y matter, because both the distance test
    /// and the stepping use Vector2.
    /// </summary>
    private Vector3 OnuleMovePoint;
    /// <summary>
    /// Recomputed on each moving frame as the remaining offset from this object to OnuleMovePoint;
    /// it is not read in this class.
    /// </summary>
    public static Vector3 relativePos;

    /// <summary>
    /// Offset from this object to the target, taken once in SendMove and never refreshed during the
    /// walk. Locations and the left/right checks in Stage3Pos and Stage4Pos read this snapshot, not
    /// the live offset.
    /// </summary>
    public static Vector3 tempPos;

    public static GameObject _fadeIn;
    private GameObject _goatHowl;
    private GameObject _raypoint;
    /// <summary>
    /// Animations are played on _onule, found by tag, while the position changes on transform,
    /// which is this script's own object.
    /// </summary>
    public static GameObject _onule;
    /// <summary>
    /// Assigned only when StageInfo is 4, 5 or 6, and used only under the same stage checks in
    /// OnuleMove. Being static, in other stages it keeps whatever value it held before.
    /// </summary>
    public static GameObject _onule2;
    public static GameObject _onule3;
    public static GameObject _goggle;
    public static GameObject _onuleShadow;
    public static GameObject _onuleShadow2;

    /// <summary>
    /// Resolves scene objects and resets the shared statics. Find and FindWithTag return null when
    /// nothing matches, and idle_001 is played on _onule right away, so a missing Onule-tagged
    /// object fails here.
    /// </summary>
    void Start() {
        _onule = GameObject.FindWithTag("Onule");

        // Stage 4 loads two extra models (hat and glove) and stage 5 one. They receive the same
        // walk and idle crossfades as _onule, but this class never moves them.
        if(StageManager.StageInfo == 4) {
            _onule2 = GameObject.Find("Onule@hat");
            _onule3 = GameObject.Find("Onule@Glove");
        }else if(StageManager.StageInfo == 5) {
            _onule2 = GameObject.Find("Onule@spray");
        }

        // Stage 6 is handled in a separate if. It also loads the raypoint object into a private
        // field and its own extra model.
        if(StageManager.StageInfo == 6) {
            _raypoint = GameObject.Find("raypoint");
            _onule2 = GameObject.Find("Onule@tired");
        }
        
        _goggle = GameObject.FindWithTag("Goggle");
        _onule.animation.Play("idle_001");
        _goatHowl = GameObject.FindWithTag("Stage3_Goat_Howl");
        _fadeIn = GameObject.Find("FadeIn");
        _onuleShadow = GameObject.Find("Onule_Shadow");
        _onuleShadow2 = GameObject.Find("Onule_Shadow2");

        _stage1Stage = 0; // 스테이지 1에서 진행 상황을 판단하기 위한 숫자 키워드//
        playerControl = 0; // 움직임 조건 //
        _endCheck = 0; // 스테이지 3 마무리 키워드 //
        _endCheck2 = 0; //스테이지 5 마무리 키워드 //
        walkState = 0; //걷기를 구분 짓는 키 //
        speed = 1f;
    }

    /// <summary>
    /// Only a walk in progress (playerControl 2) runs OnuleMove; states 0 and 1 leave this object
    /// still.
    /// </summary>
    void Update() {
        if(playerControl == 2) {
            OnuleMove();
        }
    }

    /// <summary>
    /// Starts a walk toward StageManager.ScreenPos. It sets playerControl to 2 so Update starts
    /// calling OnuleMove, stores the click as the initial target, and snapshots tempPos for facing
    /// decisions.
    /// </summary>
    void SendMove() {
        if(playerControl != 1 || playerControl != 3) {
            playerControl = 2;
            // Vector3.Normalize returns a zero vector when the click lands on this object's own
            // position.
            OnuleDirection = Vector3.Normalize(StageManager.ScreenPos - transform.position);
            OnuleMovePoint = StageManager.ScreenPos;

            // Example: standing at x 0.5, a click at x -1 gives tempPos.x -1.5, which Stage3Pos
            // and Stage4Pos treat as a negative-x target.
            tempPos = OnuleMovePoint - transform.position;
        }
    }

    /// <summary>
    /// Called every frame of a walk in stage 1. Only the twister trigger tag redirects the target,
    /// to a point with z -8. Any other click keeps the click point as the target.
    /// </summary>
    void Stage1Pos() { // StageManager –> OnuleController 위치 넘김 //
        switch(StageManager.hit.transform.tag) {
            case "Stage1_TwisterEventTriger": // 클릭한 위치가 이벤트 영역일 때 이동하는 좌표 //
                OnuleMovePoint = new Vector3(0.3851338f, -0.8093169f, -8);
                break;
        }
    }

    /// <summary>
    /// Every handled name leads to the same stand point except BG_Daisy, and only while
    /// Stage2Interaction._LayerMoveStage is 0. Otherwise the walk goes to the click point itself.
    /// </summary>
    void Stage2Pos() {
        switch(StageManager.hit.transform.name) {
            case "BG_Rose":
                if(Stage2Interaction._LayerMoveStage == 0) {
                    OnuleMovePoint = new Vector3(-0.26419f, -1.96106f, -8);
                }
                break;
            case "MoveLayer2":
                if(Stage2Interaction._LayerMoveStage == 0) {
                    OnuleMovePoint = new Vector3(-0.26419f, -1.96106f, -8);
                }
                break;
            case "MoveLayer1":
                if(Stage2Interaction._LayerMoveStage == 0) {
                    OnuleMovePoint = new Vector3(-0.26419f, -1.96106f, -8);
                }
                break;
            case "BG_Bubble":
                if(Stage2Interaction._LayerMoveStage == 0) {
                    OnuleMovePoint = new Vector3(-0.26419f, -1.96106f, -8);
                }
                break;
            case "BG_Daisy":
                if(Stage2Interaction._LayerMoveStage == 0) {
                    // The Vector2 converts with z 0, which has no effect because stepping and the
                    // arrival test ignore z.
                    OnuleMovePoint = new Vector2(-1.755f, -2.19394f);
                }
                break;
            case "MoveArea2":
                if(Stage2Interaction._LayerMoveStage == 0) {
                    OnuleMovePoint = new Vector3(-0.26419f, -1.96106f, -8);
                }
                break;
        }
    }

    /// <summary>
    /// The name switch runs first, then the tag switch. An object matching both ends up with the
    /// tag's target, because that switch writes last.
    /// </summary>
    void Stage3Pos() {
        switch(StageManager.hit.transform.name) {
            case "NextScene":
                OnuleMovePoint = new Vector2(3.783151f, -1.72185f);
                break;
        }
        switch(StageManager.hit.transform.tag) {
            case "Stage3_Grass1":
                // The grass cases choose both a stand point and a facing from the sign of the
                // start offset. For Grass1, tempPos.x -1.5 gives angle 0 and x 0.1639; a positive
                // offset gives angle 180 and x -0.944. An offset of exactly 0 matches neither
                // branch, so the click point and current rotation remain.
                if(tempPos.x < 0) {
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    OnuleMovePoint = new Vector2(0.1639037f, -2.453647f);
                } else if(tempPos.x > 0) {
                    transform.eulerAngles = new Vector3(0, 180, 0);
                    OnuleMovePoint = new Vector2(-0.944109f, -2.453647f);
                }
                break;
                case "Stage3_Grass2":
                if(tempPos.x < 0) {
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    OnuleMovePoint = new Vector2(2.105317f, -2.453647f);
                } else if(tempPos.x > 0) {
                    transform.eulerAngles = new Vector3(0, 180, 0);
                    OnuleMovePoint = new Vector2(1.011424f, -2.453647f);
                }
                break;
                case "Stage3_Grass3":
                if(tempPos.x < 0) {
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    OnuleMovePoint = new Vector2(1.24794f, -3.084359f);
                } else if(tempPos.x > 0) {
                    transform.eulerAngles = new Vector3(0, 180, 0);
                    OnuleMovePoint = new Vector2(0.1540475f, -3.084359f);
                }
                break;
            // Each leaf target shares its coordinates with the matching UI_DropPumpkin entry
            // below.
            case "Stage3_Pumpkin_L_Leaf":
                OnuleMovePoint = new Vector2(-1.4f, -1.55f);
                break;
            case "Stage3_Pumpkin_R_Leaf":
                OnuleMovePoint = new Vector2(-0.015f, -1.6f);
                break;
            case "UI_DropPumpkin01":
                OnuleMovePoint = new Vector2(-1.4f, -1.55f);
                break;
            case "UI_DropPumpkin02":
                OnuleMovePoint = new Vector2(-0.015f, -1.6f);
                break;
            case "JangSang":
                OnuleMovePoint = new Vector2(0.23608f, -1.58436f);
                break;
        }
    }

    /// <summary>
    /// For the cactus, both offset signs lead to the same point and only the facing differs. A
    /// tempPos.x of exactly 0 keeps the click point. MoveAreaEvent always faces 180.
    /// </summary>
    void Stage4Pos() {
        switch(StageManager.hit.transform.tag) {
            case "Stage4_Cactus":
                if(tempPos.x < 0) {
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    OnuleMovePoint = new Vector2(1.740319f, -1.61006f);
                }else if(tempPos.x > 0) {
                    transform.eulerAngles = new Vector3(0, 180, 0);
                    OnuleMovePoint = new Vector2(1.740319f, -1.61006f);
                }
                break;
            case "MoveAreaEvent":
                OnuleMovePoint = new Vector2(-0.0025f, -1.5574f);
                transform.eulerAngles = new Vector3(0, 180, 0);
                break;
        }
    }

    /// <summary>
    /// Acari01 to Acari03 and Obj_Tree2 share one stand point facing 180. The tag switch runs after
    /// the name switch, so an object matching both takes the tag's target.
    /// </summary>
    void Stage5Pos() {
        switch(StageManager.hit.transform.name) {
            case "Tiger_Trap":
                OnuleMovePoint = new Vector2(-1.59974f, -1.22541f);
                transform.eulerAngles = new Vector3(0, 0, 0);
            break;
            case "Acari01":
                OnuleMovePoint = new Vector2(-0.58473f, -1.22472f);
                transform.eulerAngles = new Vector3(0, 180, 0);
            break;
            case "Acari02":
                OnuleMovePoint = new Vector2(-0.58473f, -1.22472f);
                transform.eulerAngles = new Vector3(0, 180, 0);
            break;
            case "Acari03":
                OnuleMovePoint = new Vector2(-0.58473f, -1.22472f);
                transform.eulerAngles = new Vector3(0, 180, 0);
            break;
            case "NextScene":
                OnuleMovePoint = new Vector2(3.864249f, -2.56875f);
            break;
        }
        switch(StageManager.hit.transform.tag) {
            case "Obj_Tree1":
                OnuleMovePoint = new Vector2(-1.59974f, -0.9408f);
                transform.eulerAngles = new Vector3(0, 0, 0);
            break;
            case "Obj_Tree2":
                OnuleMovePoint = new Vector2(-0.58473f, -1.22472f);
                transform.eulerAngles = new Vector3(0, 180, 0);
            break;
            case "Obj_Tree3":
                OnuleMovePoint = new Vector2(-0.51914f, -1.00213f);
                transform.eulerAngles = new Vector3(0, 0, 0);
            break;
        }
    }

     /// <summary>
     /// Only MudMoveArea is redirected; in stage 6 every other click walks to the click point.
     /// </summary>
     void Stage6Pos() {
        switch(StageManager.hit.transform.name) {
            case "MudMoveArea":
                OnuleMovePoint = new Vector2(-1.451f, -2.341f);
            break;
        }
    }

    /// <summary>
    /// These targets set no rotation, so the facing at arrival is whatever Locations last set
    /// during the walk.
    /// </summary>
    void Stage7Pos() {
        switch(StageManager.hit.transform.name) {
            case "ClimbArea":
                OnuleMovePoint = new Vector2(3.951932f, -2.15826f);
                break;
            case "Dragon":
                OnuleMovePoint = new Vector2(-1.208358f, -2.672474f);
                break;
            case "UI_Saddle":
                OnuleMovePoint = new Vector2(2.16222f, -2.6724f);
                break;
        }
    }

    /// <summary>
    /// ArrowLeft sends the walk to x -4.1, and its arrival case sends LoadNextScene. The other
    /// three names share the arrival behaviour of CallGetAnim.
    /// </summary>
    void Stage8Pos() {
        switch(StageManager.hit.transform.name) {
            case "ArrowLeft":
                OnuleMovePoint = new Vector2(-4.1f, -2.1f);
                break;
            case "HermitCrab":
                OnuleMovePoint = new Vector2(-1.5948f, -1.7183f);
                break;
            case "TrumpetShell1":
                OnuleMovePoint = new Vector2(-1.020833f, -2.561792f);
                break;
            case "StarFish":
                OnuleMovePoint = new Vector2(-0.2347383f, -2.122712f);
                break;
        }
    }

    /// <summary>
    /// No rotation is set here. Neili_Cry and Frog_Idle set facing 180 in their arrival cases
    /// instead.
    /// </summary>
    void Stage9Pos() {
        switch(StageManager.hit.transform.name) {
            case "Neili_Cry":
                OnuleMovePoint = new Vector2(-0.622849f, -1.219748f);
                break;
            case "ArrowLeft":
                OnuleMovePoint = new Vector2(-1.9f, -2.620886f);
                break;
            case "Frog_Idle":
                OnuleMovePoint = new Vector2(1.689489f, -1.386637f);
                break;
        }
    }

    /// <summary>
    /// Bucket_Broken and Bucket_Fine share one stand point. Taoist Fairy 2 sits just above it, at y
    /// -1.787 against -1.908.
    /// </summary>
    void Stage10Pos() {
        switch(StageManager.hit.transform.name) {
            case "Grass02":
                OnuleMovePoint = new Vector2(2.27f, -2.2f);
                transform.eulerAngles = new Vector3(0, 180, 0);
                break;
            case "Resin":
                OnuleMovePoint = new Vector2(2.67f, -1.85f);
                transform.eulerAngles = new Vector3(0, 180, 0);
                break;
            case "NextScene":
                OnuleMovePoint = new Vector2(-4.0f, -2.2f);
                break;
            case "Taoist Fairy 2":
                OnuleMovePoint = new Vector2(-0.116f, -1.787f);
                transform.eulerAngles = new Vector3(0, 0, 0);
                break;
            case "Bucket_Broken":
                OnuleMovePoint = new Vector2(-0.116f, -1.908f);
                transform.eulerAngles = new Vector3(0, 0, 0);
                break;
            case "Bucket_Fine":
                OnuleMovePoint = new Vector2(-0.116f, -1.908f);
                transform.eulerAngles = new Vector3(0, 0, 0);
                break;
        }
    }

    /// <summary>
    /// Guard and MiniGameStarter set opposite facings (0 and 180); Next only moves the target.
    /// </summary>
    void Stage11Pos() {
        switch(StageManager.hit.transform.name) {
            case "Guard":
                OnuleMovePoint = new Vector2(-1.318688f, -2.660405f);
                transform.eulerAngles = new Vector3(0, 0, 0);
                break;
            case "MiniGameStarter":
                OnuleMovePoint = new Vector2(1.826f, -2.66f);
                transform.eulerAngles = new Vector3(0, 180, 0);
                break;
            case "Next":
                OnuleMovePoint = new Vector2(-0.714f, -2.66f);
                break;
        }
    }

    /// <summary>
    /// Chooses facing and which of the two shadow renderers is on, from the start offset tempPos,
    /// using a ±0.2 dead zone. Branches are tested in order and the first match wins. Each matching
    /// branch leaves exactly one shadow enabled: the second shadow goes with the 90 and 270 angles,
    /// the first with all others. Example: (1, 1) matches the first branch and gives 135.
    /// </summary>
    void Locations() {
        if(tempPos.x >= 0.2f && tempPos.y >= 0.2f) {
            transform.eulerAngles = new Vector3(0, 135, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x >= 0.2f && tempPos.y <= -0.2f) {
            transform.eulerAngles = new Vector3(0, 225, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x <= -0.2f && tempPos.y <= -0.2f) {
            transform.eulerAngles = new Vector3(0, -45, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x <= -0.2f && tempPos.y >= 0.2f) {
            transform.eulerAngles = new Vector3(0, 45, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x <= 0.2f && tempPos.y >= 0.2f) {
            transform.eulerAngles = new Vector3(0, 90, 0);
            _onuleShadow.renderer.enabled = false;
            _onuleShadow2.renderer.enabled = true;
        } else if(tempPos.x >= 0.2f && tempPos.y <= 0.2f) {
            transform.eulerAngles = new Vector3(0, 180, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x >= -0.2f && tempPos.y >= 0.2f) {
            transform.eulerAngles = new Vector3(0, 90, 0);
            _onuleShadow.renderer.enabled = false;
            _onuleShadow2.renderer.enabled = true;
        } else if(tempPos.x <= -0.2f && tempPos.y <= 0.2f) {
            transform.eulerAngles = new Vector3(0, 0, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x >= -0.2f && tempPos.y <= -0.2f) {
            transform.eulerAngles = new Vector3(0, 270, 0);
            _onuleShadow.renderer.enabled = false;
            _onuleShadow2.renderer.enabled = true;
        } else if(tempPos.x <= -0.2f && tempPos.y >= -0.2f) {
            transform.eulerAngles = new Vector3(0, 0, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x >= 0.2f && tempPos.y <= -0.2f) {
            transform.eulerAngles = new Vector3(0, 180, 0);
            _onuleShadow.renderer.enabled = true;
            _onuleShadow2.renderer.enabled = false;
        } else if(tempPos.x <= 0.2f && tempPos.y <= -0.2f) {
            transform.eulerAngles = new Vector3(0, 270, 0);
            _onuleShadow.renderer.enabled = false;
            _onuleShadow2.renderer.enabled = true;
        }
    }

    /// <summary>
    /// One frame of a walk. First the stage table may replace the target, then the object either
    /// steps toward it or finishes and dispatches the arrival interaction.
    /// </summary>
    void OnuleMove() {

        // This runs every frame, so the target follows StageManager.hit as it stands at that
        // moment. A StageInfo without a case leaves the target untouched.
        switch(StageManager.StageInfo) {
            case 1:
            Stage1Pos();
            break;
            case 2:
            Stage2Pos();
            break;                 
            case 3:
            Stage3Pos();
            break;                
            case 4:
            Stage4Pos();
            break;                       
            case 5:
            Stage5Pos();
            break;
            case 6:
            Stage6Pos();
            break;
            case 7:
            Stage7Pos();
            break;                       
            case 8:
            Stage8Pos();
            break;
            case 9:
            Stage9Pos();
            break;
            case 10:
            Stage10Pos();
            break;
            case 11:
            Stage11Pos();
            break;
        }

        // Vector2.Distance drops z, so the -8 depth cannot keep the distance above 0.1. The else
        // condition is the exact complement, so one branch runs per frame.
        if(Vector2.Distance(OnuleMovePoint, transform.position) > 0.1f) {

            // Stage 9 uses the snowshose_walk clip; every other stage uses walk.
            if(StageManager.StageInfo != 9) {
                _onule.animation.CrossFade("walk");
            } else if(StageManager.StageInfo == 9) {
                _onule.animation.CrossFade("snowshose_walk");
            } 

            // MoveTowards moves at most smoothDeltaTime × speed and never overshoots. At 60 fps
            // with speed 1 that is about 0.0167 units per frame, so a 2-unit walk ends after
            // roughly 114 frames, once within 0.1. The Vector2 result also sets z to 0.
            transform.position = Vector2.MoveTowards(transform.position, OnuleMovePoint, Time.smoothDeltaTime * speed);
            transform.position = new Vector3(transform.position.x, transform.position.y, -8); // 무빙 좌표에 Z값이 존재하면 무빙 보정이 걸림. 따라서 따로 지정해줌.

            if(StageManager.StageInfo == 4) {
                _onule2.animation.CrossFade("walk"); // 주인공 + 갓모자
                _onule3.animation.CrossFade("walk"); // 주인공 + 장갑
            }
            
            if(StageManager.StageInfo == 5){
                _onule2.animation.CrossFade("walk"); // 주인공 + 분무기
            }

            if(StageManager.StageInfo == 6) {
                _onule2.animation.CrossFade("walk"); // 주인공 + 지침
            }

            // Called every moving frame with the same tempPos, so Locations gives the same facing
            // throughout a walk. A StageNPos rotation is overwritten here whenever a Locations
            // branch matches.
            relativePos = OnuleMovePoint - transform.position;
            Locations();

        } else if(Vector2.Distance(OnuleMovePoint, transform.position) <= 0.1f) {

            // 오누가 움직일 때 이벤트 진행 됨 //
            playerControl = 0; // 상호작용이 가능하도록 바꿔줌 //
            _onule.animation.CrossFade("idle_001");  //대기 모션으로 다시 움직여줌 //
            transform.audio.Stop(); // 발소리 정지 //

            // Locations is not called on the arrival frame. The final facing therefore comes from
            // the StageNPos rotation set earlier this frame, or from the arrival case below, or
            // else from the last moving frame.
            if(StageManager.StageInfo == 4) {
                _onule2.animation.CrossFade("idle_001");
                _onule3.animation.CrossFade("idle_001");
            }

            if(StageManager.StageInfo == 5) {
                _onule2.animation.CrossFade("idle_001");
            }

            if(StageManager.StageInfo == 6) {
                _onule2.animation.CrossFade("idle_001");
            }

            // Arrival dispatch. playerControl has just been set to 0, so cases that don't set it
            // to 1 leave input open immediately; examples are stage 3 NextScene, stage 7 Dragon
            // and stage 11 Guard. When a case's condition fails, the click just ends the walk.
            switch(StageManager.StageInfo) {
                case 1:
                // This runs before the twister case, so an arrival that moves _stage1Stage to 1
                // takes the case 1 branch in the same frame.
                if(_goggle.transform.renderer.enabled && _stage1Stage == 0) {
                    _stage1Stage = 1; // 트위스터 확인카메라로 가면 값 1을 줌 → 그러면 네감연 연출로 넘어감 //
                }

                switch(StageManager.hit.transform.tag) {
                    case "Stage1_TwisterEventTriger":	
                        StageManager.control = 2;
                        playerControl = 1; // 움직임 조건을 멈춤(다른 곳에서 클릭을 못하도록) //	    

                        switch(_stage1Stage) {
                            case 0: 
                            // StopAllCoroutines affects only coroutines started on this
                            // MonoBehaviour.
                            StopAllCoroutines(); // 코루틴 정지 //
                            // Stopping the Animation right after the idle crossfade above leaves
                            // _onule with no clip playing.
                            _onule.animation.Stop();
                            transform.SendMessage("CallNagative", SendMessageOptions.DontRequireReceiver); // 트위스터 바라봄 활성화 //
                            break;

                            case 1:
                            StopAllCoroutines();
                            transform.SendMessage("CallTwisterArea1", SendMessageOptions.DontRequireReceiver); // 확대(완성) 후 클릭 시 이벤트 진행 //
                            break;
                            case 2:
                            StopAllCoroutines();
                            transform.SendMessage("CallTwisterArea2", SendMessageOptions.DontRequireReceiver); // 척도 완성 후 클릭 시 이벤트 진행 //
                            break;
                        }
                    break;
                    // Stage1Pos has no entry for this tag, so this fires with Onule standing at
                    // the clicked point.
                    case "UI_Glove":
                    StageManager.control = 2;
                    playerControl = 1;
                    StopAllCoroutines();
                    transform.SendMessage("CallGloveGet", SendMessageOptions.DontRequireReceiver);
                    break;
                }
                break;

                // Each case here locks input before checking _LayerMoveStage. When that value
                // isn't 0, no message is sent and playerControl stays 1.
                case 2:
                switch(StageManager.hit.transform.name) {
                    case "BG_Daisy":
                        StageManager.control = 2;
                        playerControl = 1;
                        if(Stage2Interaction._LayerMoveStage == 0) {
                            transform.SendMessage("CallContactFlower", SendMessageOptions.DontRequireReceiver);
                        }
                    break;
                    case "BG_Bubble":
                        StageManager.control = 2;
                        playerControl = 1;
                        if(Stage2Interaction._LayerMoveStage == 0) {
                            transform.SendMessage("CallLayer1", SendMessageOptions.DontRequireReceiver);
                        }
                    break;
                    case "MoveLayer1": 
                        StageManager.control = 2;
                        playerControl = 1;
                        if(Stage2Interaction._LayerMoveStage == 0) {
                            transform.SendMessage("CallLayer1", SendMessageOptions.DontRequireReceiver);
                        }
                    break;
                    case "BG_Rose": 
                        StageManager.control = 2;
                        playerControl = 1;
                        if(Stage2Interaction._LayerMoveStage == 0) {
                            transform.SendMessage("CallLayer2", SendMessageOptions.DontRequireReceiver);
                        }
                    break;	
                    case "MoveLayer2": 
                        StageManager.control = 2;
                        playerControl = 1;
                        if(Stage2Interaction._LayerMoveStage == 0) {
                            transform.SendMessage("CallLayer2", SendMessageOptions.DontRequireReceiver);
                        }
                    break;
                    // MoveArea2 sends its message without the layer check the other names use.
                    case "MoveArea2":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallMoveEvent", SendMessageOptions.DontRequireReceiver);
                    break;
                }
                break;

                // The name switch and the tag switch both run, so an object matching an entry in
                // each triggers two dispatches.
                case 3:
                switch(StageManager.hit.transform.name) {
                    case "UI_DropPumpkin01":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "UI_DropPumpkin02":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    // Sends its message with no lock, so playerControl stays 0.
                    case "NextScene":
                        transform.SendMessage("CallNextScene", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "UI_DropGrass1": 
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "UI_DropGrass2":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "UI_DropGrass3":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    // Grass cutting needs both Jangsang flags. When either is false nothing is
                    // sent and input stays open. When both are true, a second message goes to the
                    // clicked object itself.
                    case "BG_Grass4": 
                        if(Jangsang._talkAfter) {
                            if(Jangsang._bladeEquip) {
                                StageManager.control = 2;
                                playerControl = 1;
                                transform.SendMessage("CallGrassCut", SendMessageOptions.DontRequireReceiver);
                                StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    break;
                    case "BG_Grass5": 
                        if(Jangsang._talkAfter) {
                            if(Jangsang._bladeEquip) {
                                StageManager.control = 2;
                                playerControl = 1;
                                transform.SendMessage("CallGrassCut", SendMessageOptions.DontRequireReceiver);
                                StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    break;	
                    case "BG_Grass10": 
                        if(Jangsang._talkAfter) {
                            if(Jangsang._bladeEquip) {
                                StageManager.control = 2;
                                playerControl = 1;
                                transform.SendMessage("CallGrassCut", SendMessageOptions.DontRequireReceiver);
                                StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    break;
                }
                switch(StageManager.hit.transform.tag) {
                    case "Stage3_Grass1":
                        if(Jangsang._talkAfter) {
                            if(Jangsang._bladeEquip) {
                                StageManager.control = 2;
                                playerControl = 1;
                                transform.SendMessage("CallGrassCut", SendMessageOptions.DontRequireReceiver);
                                StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    break;
                    case "Stage3_Grass2":
                        if(Jangsang._talkAfter) {
                            if(Jangsang._bladeEquip) {
                                StageManager.control = 2;
                                playerControl = 1;
                                transform.SendMessage("CallGrassCut", SendMessageOptions.DontRequireReceiver);
                                StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    break;	
                    case "Stage3_Grass3":
                        if(Jangsang._talkAfter) {
                            if(Jangsang._bladeEquip) {
                                StageManager.control = 2;
                                playerControl = 1;
                                transform.SendMessage("CallGrassCut", SendMessageOptions.DontRequireReceiver);
                                StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    break;				
                    // Both known _endCheck values also turn this object to 180. Any other value
                    // neither rotates it nor sends a message.
                    case "JangSang":
                        if(_endCheck == 1) { // 마무리할때 쿠눌타리의 방향을 바라보고, 요수가 대사를 함//
                            StageManager.hit.transform.SendMessage("CallNagative", SendMessageOptions.DontRequireReceiver); 
                            transform.eulerAngles = new Vector3(0, 180, 0);
                            } else if(_endCheck == 0) { // 장상이 없을 때 발동 //
                            StageManager.hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                            transform.eulerAngles = new Vector3(0, 180, 0);
                            }
                    break;
                    case "Stage3_Pumpkin_L_Leaf":
                        if(Jangsang._talkAfter2) {
                            StageManager.control = 2;
                            playerControl = 1;
                            // A disabled collider no longer registers raycast hits, so the same
                            // leaf can't be cut again.
                            StageManager.hit.transform.collider.enabled = false;
                            transform.SendMessage("CallPumpkinLeafCut", SendMessageOptions.DontRequireReceiver);
                            StageManager.hit.transform.SendMessage("CutAnimation", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                    case "Stage3_Pumpkin_R_Leaf":
                        if(Jangsang._talkAfter2) {
                            StageManager.control = 2;
                            playerControl = 1;
                            StageManager.hit.transform.collider.enabled = false;
                            transform.SendMessage("CallPumpkinLeafCut", SendMessageOptions.DontRequireReceiver);
                            StageManager.hit.transform.SendMessage("CutAnimation", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                }

                break;
                case 4:
                switch(StageManager.hit.transform.tag) {
                    case "Stage4_Cactus":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallCactusTouch", SendMessageOptions.DontRequireReceiver);
                        // Incremented on every arrival at a cactus, including repeat visits to the
                        // same one.
                        Stage4OnuleController._stage4CactusCnt++;
                        break;
                    case "MoveAreaEvent":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallStage4MoveEvent", SendMessageOptions.DontRequireReceiver);
                        break;
                }
                // Checked after the tag switch; UI_NiddleDrop only needs a name match.
                switch(StageManager.hit.transform.name) { 
                    case "UI_NiddleDrop":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                }
                break;
                case 5:	
                switch(StageManager.hit.transform.name) {
                    case "Tiger_Trap":
                        StageManager.control = 2;
                        playerControl = 1;
                        // Component.SendMessage reaches every MonoBehaviour on the same
                        // GameObject, so this matches sending on transform. The difference is that
                        // it requires Stage5Interect on this object: without it, GetComponent
                        // fails here.
                        transform.gameObject.GetComponent<Stage5Interect>().SendMessage("Stage5TigerRelease", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_Bambus_1":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage5Interect>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_Bambus_2":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage5Interect>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "Acari01":
                        // The Acari cases act only while Stage5Interect._sprayEquip is true;
                        // otherwise the arrival leaves input open.
                        if(Stage5Interect._sprayEquip) {
                            StageManager.control = 2;
                            playerControl = 1;
                            transform.GetComponent<Stage5Interect>().SendMessage("KillAcari", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                    case "Acari02":	
                        if(Stage5Interect._sprayEquip) {
                            StageManager.control = 2;
                            playerControl = 1;
                            transform.GetComponent<Stage5Interect>().SendMessage("KillAcari", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                    case "Acari03":
                        if(Stage5Interect._sprayEquip) {
                            StageManager.control = 2;
                            playerControl = 1;
                            transform.GetComponent<Stage5Interect>().SendMessage("KillAcari", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                    case "UI_Garlic":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage5Interect>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_SmallStone":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage5Interect>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_Rope":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage5Interect>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "NextScene": 
                        transform.GetComponent<Stage5Interect>().SendMessage("LoadNextScene", SendMessageOptions.DontRequireReceiver);
                        break;
                }

                // Obj_Tree1 and Obj_Tree3 send OnuleCutAni without locking input. Obj_Tree2 locks
                // input and acts only while _lotusEmotion is 0.
                switch(StageManager.hit.transform.tag) {
                    case "Obj_Tree1":
                        if(Stage5Interect._lotusChat == 1) {
                            transform.gameObject.GetComponent<Stage5Interect>().SendMessage("OnuleCutAni", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                    case "Obj_Tree2":
                        if(Stage5Interect._lotusEmotion == 0) {
                            StageManager.control = 2;
                            playerControl = 1;
                            transform.gameObject.GetComponent<Stage5Interect>().SendMessage("CallTextOn", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                    case "Obj_Tree3":
                        if(Stage5Interect._lotusChat == 1) {
                            transform.gameObject.GetComponent<Stage5Interect>().SendMessage("OnuleCutAni", SendMessageOptions.DontRequireReceiver);
                        }
                        break;
                }
                break;

                case 6:
                    // For MudMoveArea, CallStopFootStep is sent before the name switch, so it
                    // always precedes GoMudArea.
                    if(StageManager.hit.transform.name == "MudMoveArea") {
                        transform.SendMessage("CallStopFootStep", SendMessageOptions.DontRequireReceiver);
                    }

                    switch(StageManager.hit.transform.name) {
                        case "UI_Linen":
                            StageManager.control = 2;
                            playerControl = 1;
                            transform.gameObject.GetComponent<Stage6Interact>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                        case "MudMoveArea":
                            StageManager.control = 2;
                            playerControl = 1;
                            transform.gameObject.GetComponent<Stage6Interact>().SendMessage("GoMudArea", SendMessageOptions.DontRequireReceiver);
                        break;
                    }
                break;
                case 7:
                switch(StageManager.hit.transform.name) {
                    case "ClimbArea":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.gameObject.GetComponent<Stage7Interaction>().SendMessage("CallClimbAni", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "UI_Saddle":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.gameObject.GetComponent<Stage7Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "Dragon":
                        // Acts only while _dragonSave is false, and never locks input.
                        if(!Stage7Interaction._dragonSave) {
                            transform.SendMessage("TextEventOn", SendMessageOptions.DontRequireReceiver);
                        }
                    break;
                }
                break;

                case 8:
                switch(StageManager.hit.transform.name) {
                    case "HermitCrab":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage8Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "StarFish":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage8Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "TrumpetShell1":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.GetComponent<Stage8Interaction>().SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    // LoadNextScene is sent without locking input.
                    case "ArrowLeft":
                        transform.GetComponent<Stage8Interaction>().SendMessage("LoadNextScene", SendMessageOptions.DontRequireReceiver);
                    break;
                }
                break;
                
                case 9:
                switch(StageManager.hit.transform.name) {
                    case "UI_ShuttleDrop":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "UI_SnowMan":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "Neili_Cry":
                        StageManager.control = 2;
                        playerControl = 1;
                        // Sets facing 180 at arrival, replacing whatever Locations set during the
                        // walk.
                        transform.eulerAngles = new Vector3(0, 180, 0);
                        transform.GetComponent<Stage9Interaction>().SendMessage("UITextBGOn", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "Frog_Idle":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.eulerAngles = new Vector3(0, 180, 0);
                        transform.GetComponent<Stage9Interaction>().SendMessage("UITextBGOn", SendMessageOptions.DontRequireReceiver);
                    break;
                    case "ArrowLeft":
                        transform.GetComponent<Stage9Interaction>().SendMessage("LoadNextScene", SendMessageOptions.DontRequireReceiver);
                    break;
                }
                break;

                // Every stage 10 case locks input, NextScene included.
                case 10:
                switch(StageManager.hit.transform.name) {
                    case "Taoist Fairy 2":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("UITextBGOn", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "Bucket_Broken":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "Bucket_Fine":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "Grass02":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGrassCutAni", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_DropPlant":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_DropResin":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "Resin":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallResinAni", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "UI_HammerField":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("CallGetAnim", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "NextScene":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("LoadNextScene", SendMessageOptions.DontRequireReceiver);
                        break;
                }
                break;

                // Guard and MiniGameStarter leave playerControl at 0; only Next locks input before
                // LoadNextScene.
                case 11:
                switch(StageManager.hit.transform.name) {
                    case "Guard":
                        transform.SendMessage("TextEventOn", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "MiniGameStarter":
                        transform.SendMessage("CameraControl", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "Next":
                        StageManager.control = 2;
                        playerControl = 1;
                        transform.SendMessage("LoadNextScene", SendMessageOptions.DontRequireReceiver);
                        break;

                }
            break;
            }
        }
    }
}
