/*
 * Runs drag-and-drop for the inventory icons: pressing picks an icon, holding moves it under the
 * cursor, and releasing equips it, combines it with another icon, triggers a scene target, or
 * returns it to its slot. Update sends the left button's down, held and up states to three
 * handlers that share the field `_selectedItem`. The press handler sets that field to a code from
 * 1 to 21, and the release handler clears it. Which icons exist and can be picked depends on
 * `StageManager.StageInfo`, read in Start and on every press. Equips and combinations play a
 * half-second particle burst at the cursor through coroutines.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each selection code stands for one icon: 1 goggle, 2 blade, 3 glove, 4 hat, 5 and 6 bamboo, 7
/// spray, 8 garlic, 9 stone, 10 garlic juice, 11 full spray, 12 rope, 13 linen, 14 snowshoes, 15
/// needle, 16 and 17 leaves, 18 leaf mix, 19 saddle, 20 bucket and 21 shuttle. The same code must
/// be used in the press, drag and release switches.
/// </summary>
public class UI_ItemSelect : MonoBehaviour {

	/// <summary>
	/// Scratch ray and hit shared by all three mouse handlers. Each raycast overwrites `hit`, so it
	/// only describes the current call.
	/// </summary>
	Ray ray;
	RaycastHit hit;
	
	/// <summary>
	/// World x and y of the cursor, recomputed in the drag and release handlers. The particle
	/// coroutines read it, so it must be set before they start.
	/// </summary>
	Vector3 _screenPos;
	
	/// <summary>
	/// Position of the picked icon's slot, captured on press. Only its x is reused when the icon
	/// goes back; the y comes from `tempY` and the z is always -25.
	/// </summary>
	Vector3 _uiItemPos;
	/// <summary>
	/// Common y of the inventory row, set in Start. Every returned icon is placed at this y,
	/// whatever y it had before.
	/// </summary>
	float tempY;
	
	/// <summary>
	/// Assigned in the Inspector; ItemPut plays its particle at this object's position.
	/// </summary>
	public GameObject _tempObjPos;
	
	GameObject _onule;
	/// <summary>
	/// Drop target for equipping, and the receiver of every SendMessage this script issues.
	/// DontRequireReceiver keeps a missing handler from raising an error.
	/// </summary>
	GameObject _onuleBox;
	
	GameObject _goggle;
	GameObject _uiGoggle;
	/// <summary>
	/// Emitter used for both the equip burst and the put burst, so a second burst started within
	/// 0.5 s moves the first one.
	/// </summary>
	GameObject _particleItemEquip;
	GameObject _particleItemMix;
	GameObject _bag;
	
	GameObject _uiBlade;
	GameObject _blade;
	
	GameObject _uiGlove;
	GameObject _glove;
	
	GameObject _uiHat;
	GameObject _hat;
	
	GameObject _bambus01;
	GameObject _bambus02;
	GameObject _spray;
	GameObject _sprayFull;
	// 양파즙		Spray
	GameObject _uiGarlicJuice;
	// 양파			Compress
	GameObject _uiGarlicInv;
	// 돌멩이		Compress
	GameObject _uiSmallStoneInv;
	
	GameObject _uiLinenInv;
	GameObject _uiRope;
	GameObject _uiSnowshose;
	
	GameObject _uiNiddle;
	GameObject _uiPumpkinLeaf1;
	GameObject _uiPumpkinLeaf2;

	GameObject _uiPumpkinLeafMix;
	
	GameObject _uiSaddleInv;
	
	GameObject _uiBucket;

	GameObject _uiShuttleInv;
	
	GameObject _particleGet1;
	GameObject _particleGet2;
	
	/// <summary>
	/// Second mix effect, switched off in Start and switched on only for the half second of
	/// ParticleItemMix.
	/// </summary>
	GameObject _particleMix;
	
	/// <summary>
	/// Code of the icon being dragged, or 0 when nothing is held. It stays set from press through
	/// release, and the equip coroutine reads it to choose a sound.
	/// </summary>
	int _selectedItem;
	
	/// <summary>
	/// What the press that picked the icon hit: the icon itself.
	/// </summary>
	RaycastHit _pressHit;
	
	/// <summary>
	/// Clears the static blade flag before any Start runs, so the value from a previous scene does
	/// not carry over; case 2 on the box sets it true.
	/// </summary>
	void Awake() {
		Jangsang._bladeEquip = false;
	}
	
	// Use this for initialization
	void Start () {
		// Tagged objects are found in every stage. The per-stage objects below are looked up only
		// for their stage, so in other stages their fields stay null and only the matching stage's
		// cases reach them.
		_onule = GameObject.FindWithTag("Onule");
		_onuleBox = GameObject.FindWithTag("OnuleBox");
		
		_goggle = GameObject.FindWithTag("Goggle");
		_uiGoggle = GameObject.FindWithTag("UI_Goggle");
		
		_uiBlade = GameObject.FindWithTag("UI_Blade");
		_blade = GameObject.FindWithTag("Blade");
		_bag = GameObject.FindWithTag("Bag");
			
		_uiItemPos = new Vector3(0.0f, 0.0f, 0.0f);
		
		// Stage 1 finds only the glove icon and never the worn glove, whereas stage 4 finds both
		// plus the hat and leaf icons. Stages 5, 6, 7, 9 and 10 each find their own combination
		// and target icons.
		if(StageManager.StageInfo == 1) {
			_uiGlove = GameObject.FindWithTag("UI_Glove");
		} else if (StageManager.StageInfo == 4) {
			_uiGlove = GameObject.FindWithTag("UI_Glove");
			_glove = GameObject.Find("Glove");
			
			_uiHat = GameObject.Find("UI_Hat");
			_hat = GameObject.Find("Hat");
			
			_uiNiddle = GameObject.Find("UI_Niddle");
			_uiPumpkinLeaf1 = GameObject.Find("UI_PumpkinLeaf1");
			_uiPumpkinLeaf2 = GameObject.Find("UI_PumpkinLeaf2");
			_uiPumpkinLeafMix = GameObject.Find("UI_PumpkinLeafMix");
		} else if (StageManager.StageInfo == 5) {
			_bambus01 = GameObject.Find("UI_Bambusoideae_1"); 
			_bambus02 = GameObject.Find("UI_Bambusoideae_2"); 
			_spray = GameObject.Find("UI_Spray"); 
			_sprayFull = GameObject.Find("UI_SprayFull");
			_uiGarlicInv = GameObject.Find("UI_GarlicInv"); 
			_uiSmallStoneInv = GameObject.Find("UI_SmallStoneInv");
			_uiGarlicJuice = GameObject.Find("UI_GarlicJuice"); 
		} else if(StageManager.StageInfo == 6) {
			_uiLinenInv = GameObject.Find("UI_LinenInv"); 
			_uiRope = GameObject.Find("UI_Rope");
			_uiSnowshose = GameObject.Find("UI_Snowshose");
		} else if(StageManager.StageInfo == 7) {
			_uiSaddleInv = GameObject.Find("UI_SaddleInv");
		} else if(StageManager.StageInfo == 9) {
			_uiSnowshose = GameObject.Find("UI_Snowshose");
			_uiShuttleInv = GameObject.Find("UI_Shuttle"); 
		} else if(StageManager.StageInfo == 10){
			_uiBucket = GameObject.Find("UI_Bucket");
		}
			
		_particleGet1 = GameObject.Find("Particle_ItemGet");
		_particleGet2 = GameObject.Find("holyExplosionBase");
		_particleItemEquip = GameObject.FindWithTag("Particle_ItemEquip");
		_particleItemMix = GameObject.Find("Particle_ItemMix");
		
		
		_particleMix = GameObject.Find("greenFireExplosionBase");
		// The mix effect starts hidden; ParticleItemMix turns it on and off. `_particleMix` must
		// exist in the scene, or this line throws.
		_particleMix.SetActive(false);
		tempY = -2.205f;
		
	}
	
	// Update is called once per frame
	void Update () {
		// All three checks run in the same frame in this order, so a press and release in one
		// frame still picks, moves and resolves the icon in sequence.
		if(Input.GetMouseButtonDown(0)) {
			ClickMouseDown();
		}
		
		if(Input.GetMouseButton(0)) {	
			ClickMouse();
		}
		
		if(Input.GetMouseButtonUp(0)) {	
			ClickMouseUp();
		}
	}
	
	/// <summary>
	/// Decides what the release did. The held icon's own collider was turned off on press, so the
	/// ray reports what lies under the icon rather than the icon itself.
	/// </summary>
	void ClickMouseUp() {
		// Ray from the cursor at release; the debug ray only shows in the editor view, for 5
		// seconds.
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		Debug.DrawRay(ray.origin, ray.direction * 60, Color.green, 5);
		// A miss with nothing held skips everything. A miss while holding an icon still runs so
		// the icon can go back to its slot. A hit with nothing held matches no case and only
		// resets the code to 0.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity) || _selectedItem != 0) {
			// A release over nothing counts as a drop on the held icon itself, which puts it back
			// in its slot.
			if(hit.transform == null) {
				hit = _pressHit;
			}
			// Set before the switches because ParticleItemEquip and ParticleItemMix read
			// `_screenPos` synchronously up to their first yield.
			_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.0f));
			
			// ----------------------------- Onule Body & Not Onule Box ------------------------------------ //
			if(hit.transform.tag != "OnuleBox") {
				switch(_selectedItem) {
				case 1:
					// Putting an icon back means placing it at the slot x, the row y and z -25,
					// turning its collider back on so it can be picked again, and swapping the
					// focus texture for the normal one.
					_uiGoggle.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGoggle.transform.collider.enabled = true;
					_uiGoggle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/goggle_nor") as Texture2D;
				break;
				
				case 2:
					_uiBlade.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiBlade.transform.collider.enabled = true;
					_uiBlade.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/dagger_nor") as Texture2D;
				break;
				
				case 3:
					_uiGlove.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGlove.transform.collider.enabled = true;
					_uiGlove.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/gloves_nor") as Texture2D;
				break;
				
				case 4:
					_uiHat.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiHat.transform.collider.enabled = true;
					_uiHat.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/cap_nor") as Texture2D;
				break;
				
				case 5:
					// Bamboo 1 dropped on bamboo 2 makes the spray: the spray icon appears and
					// both bamboo icons are hidden with their colliders off, so neither can be
					// picked again. Case 6 is the same recipe dropped the other way round.
					if(hit.transform.name == "UI_Bambusoideae_2") {
						_spray.renderer.enabled = true;
						_spray.collider.enabled = true;
						
						_bambus01.renderer.enabled = false;
						_bambus02.renderer.enabled = false;
						_bambus01.collider.enabled = false;
						_bambus02.collider.enabled = false;
						
						// Side effects on other classes: a shared emotion value is set to 2, the
						// item save is called with 3, and a collider on an object held by
						// Acari_Die is turned off.
						Stage5Interect._lotusEmotion = 2;
						StartCoroutine(ParticleItemMix());
						
						SaveAndLoad.Instance.SaveItem(3);
						Acari_Die._lotus2.collider.enabled = false;
					}
					else {
						_bambus01.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_bambus01.transform.collider.enabled = true;
						_bambus01.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bamboo_01_nor") as Texture2D;
					}
				break;
				
				case 6:
					if(hit.transform.name == "UI_Bambusoideae_1") {
						_spray.renderer.enabled = true;
						_spray.collider.enabled = true;
						
						_bambus01.renderer.enabled = false;
						_bambus02.renderer.enabled = false;
						_bambus01.collider.enabled = false;
						_bambus02.collider.enabled = false;
						
						Stage5Interect._lotusEmotion = 2;
						StartCoroutine(ParticleItemMix());
						
						SaveAndLoad.Instance.SaveItem(3);
						Acari_Die._lotus2.collider.enabled = false;
					}
					else {
						_bambus02.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_bambus02.transform.collider.enabled = true;
						_bambus02.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bamboo_02_nor") as Texture2D;
					}
				break;
				
				case 7:
					// The spray dropped on the garlic juice gives the full spray. Both inputs are
					// hidden, and the static `_sprayMake` flag is set, which case 2 on the box
					// later checks. Case 10 is the reverse drop.
					if(hit.transform.name == "UI_GarlicJuice") {
						
						_sprayFull.renderer.enabled = true;
						_sprayFull.collider.enabled = true;
						
						_uiGarlicJuice.renderer.enabled = false;
						_uiGarlicJuice.collider.enabled = false;
						
						_spray.renderer.enabled = false;
						_spray.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
						Stage5Interect._sprayMake = true;
					} else {
						_spray.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_spray.transform.collider.enabled = true;
						_spray.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/gun_nor") as Texture2D;
					}
				break;
				
				case 8:
					// Garlic dropped on the stone, or the stone on the garlic in case 9, shows the
					// garlic juice icon and hides both inputs. No save call is made for this
					// recipe.
					if(hit.transform.name == "UI_SmallStoneInv") {
						_uiGarlicJuice.renderer.enabled = true;
						_uiGarlicJuice.collider.enabled = true;
						
						_uiGarlicInv.renderer.enabled = false;
						_uiGarlicInv.collider.enabled = false;
						
						_uiSmallStoneInv.renderer.enabled = false;
						_uiSmallStoneInv.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
					}
					else {
						_uiGarlicInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGarlicInv.transform.collider.enabled = true;
						_uiGarlicInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/onion_nor") as Texture2D;
					}
				break;
				
				case 9:
					if(hit.transform.name == "UI_GarlicInv") {
						_uiGarlicJuice.renderer.enabled = true;
						_uiGarlicJuice.collider.enabled = true;
						
						_uiGarlicInv.renderer.enabled = false;
						_uiGarlicInv.collider.enabled = false;
						
						_uiSmallStoneInv.renderer.enabled = false;
						_uiSmallStoneInv.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
					}
					else {
						_uiSmallStoneInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiSmallStoneInv.transform.collider.enabled = true;
						_uiSmallStoneInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/stone_nor") as Texture2D;
					}
				break;
				
				case 10:
					// The reverse of case 7: the garlic juice dropped on the spray also produces
					// the full spray and sets `_sprayMake`.
					if(hit.transform.name == "UI_Spray") {
						_sprayFull.renderer.enabled = true;
						_sprayFull.collider.enabled = true;
						
						_uiGarlicJuice.renderer.enabled = false;
						_uiGarlicJuice.collider.enabled = false;
						
						_spray.renderer.enabled = false;
						_spray.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
						Stage5Interect._sprayMake = true;
					}
					else {
						_uiGarlicJuice.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGarlicJuice.transform.collider.enabled = true;
						_uiGarlicJuice.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/onionjuice_nor") as Texture2D;
					}
				break;
				
				case 11:
					// ---------------- Spray Full  ------------------- //
					// ----------------- From Inventory --------------- //
					_sprayFull.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_sprayFull.transform.collider.enabled = true;
					_sprayFull.transform.renderer.material.mainTexture = Resources.Load("Texture/Stage5/gun_nor_02") as Texture2D;
				break;
				
				case 12:
					// Rope dropped on linen, or linen on rope in case 13, turns both into the
					// snowshoes icon and saves item 13.
					if(hit.transform.name == "UI_LinenInv") {
						_uiSnowshose.renderer.enabled = true;
						_uiSnowshose.collider.enabled = true;
						
						_uiRope.renderer.enabled = false;
						_uiRope.collider.enabled = false;
						
						_uiLinenInv.renderer.enabled = false;
						_uiLinenInv.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
						SaveAndLoad.Instance.SaveItem(13);
					} else {
						_uiRope.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiRope.transform.collider.enabled = true;
						_uiRope.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/trap_nor") as Texture2D;
					}
				break;
				
				case 13:
					if(hit.transform.name == "UI_Rope") {
						_uiSnowshose.renderer.enabled = true;
						_uiSnowshose.collider.enabled = true;
						
						_uiRope.renderer.enabled = false;
						_uiRope.collider.enabled = false;
						
						_uiLinenInv.renderer.enabled = false;
						_uiLinenInv.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());	
						SaveAndLoad.Instance.SaveItem(13);
					} else {
						_uiLinenInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiLinenInv.transform.collider.enabled = true;
						_uiLinenInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/rope_nor") as Texture2D;
					}
				break;
				
				case 14:
					_uiSnowshose.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiSnowshose.transform.collider.enabled = true;
					_uiSnowshose.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/shoes_nor") as Texture2D;
				break;
				
				case 15:
					// The needle dropped on the leaf mix, or the leaf mix on the needle in case
					// 18, produces the hat icon and saves item 12. The leaf mix itself comes from
					// cases 16 and 17.
					if(hit.transform.name == "UI_PumpkinLeafMix") {
						_uiHat.renderer.enabled = true;
						_uiHat.collider.enabled = true;
						
						_uiPumpkinLeafMix.renderer.enabled = false;
						_uiPumpkinLeafMix.collider.enabled = false;
						
						_uiNiddle.renderer.enabled = false;
						_uiNiddle.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
						SaveAndLoad.Instance.SaveItem(12);
					} else {
						_uiNiddle.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiNiddle.transform.collider.enabled = true;
						_uiNiddle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/cactus_nor") as Texture2D;
					}
				break;
				
				case 16:
					// Leaf 1 dropped on leaf 2, or leaf 2 on leaf 1 in case 17, shows the leaf mix
					// icon and hides both leaves.
					if(hit.transform.name == "UI_PumpkinLeaf2") {
						
						_uiPumpkinLeafMix.renderer.enabled = true;
						_uiPumpkinLeafMix.collider.enabled = true;
						
						_uiPumpkinLeaf1.renderer.enabled = false;
						_uiPumpkinLeaf1.collider.enabled = false;
						
						_uiPumpkinLeaf2.renderer.enabled = false;
						_uiPumpkinLeaf2.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());						
					} else {
						_uiPumpkinLeaf1.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiPumpkinLeaf1.transform.collider.enabled = true;
						_uiPumpkinLeaf1.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/leaf_01_nor") as Texture2D;
					}
				break;
				
				case 17:
					if(hit.transform.name == "UI_PumpkinLeaf1") {
						_uiPumpkinLeafMix.renderer.enabled = true;
						_uiPumpkinLeafMix.collider.enabled = true;
						
						_uiPumpkinLeaf1.renderer.enabled = false;
						_uiPumpkinLeaf1.collider.enabled = false;
						
						_uiPumpkinLeaf2.renderer.enabled = false;
						_uiPumpkinLeaf2.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());						
					} else {
						_uiPumpkinLeaf2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiPumpkinLeaf2.transform.collider.enabled = true;
						_uiPumpkinLeaf2.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/leaf_02_nor") as Texture2D;
					}
				break;
				
				case 18:
					if(hit.transform.name == "UI_Niddle") {
						_uiHat.renderer.enabled = true;
						_uiHat.collider.enabled = true;
						
						_uiPumpkinLeafMix.renderer.enabled = false;
						_uiPumpkinLeafMix.collider.enabled = false;
							
						_uiNiddle.renderer.enabled = false;
						_uiNiddle.collider.enabled = false;
						
						StartCoroutine(ParticleItemMix());
						SaveAndLoad.Instance.SaveItem(12);
					} else {
						_uiPumpkinLeafMix.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiPumpkinLeafMix.transform.collider.enabled = true;
						_uiPumpkinLeafMix.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/lotus_nor") as Texture2D;	
					}
				break;
				
				case 19:
					// ------ User in Game scene, Success ------ //
					if(hit.transform.name == "Dragon") {
						// The saddle works only when dropped on the scene object named "Dragon".
						// It disappears from the inventory, the dragon's texture is replaced, and
						// the box is asked to load the next scene.
						StartCoroutine(ParticleItemEquip());
					
						_uiSaddleInv.renderer.enabled = false;
						_uiSaddleInv.collider.enabled = false;
						
						hit.transform.renderer.material.mainTexture = Resources.Load("Texture/Stage7/209_Dragon_01") as Texture2D;
						_onuleBox.SendMessage("LoadNextScene", SendMessageOptions.DontRequireReceiver);
					}
					// ------ User in Inventory scene, Fail ------ //
					else {
						_uiSaddleInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiSaddleInv.transform.collider.enabled = true;
						_uiSaddleInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/saddle_nor") as Texture2D;
					}
				break;
				
				case 20:
					// The bucket has no target in this handler, so any drop just returns it to its
					// slot.
					_uiBucket.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiBucket.collider.enabled = true;
					_uiBucket.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_break_nor") as Texture2D;
				break;
				
				case 21:
					// ------ User in Game scene, Success ------ //
					if(hit.transform.name == "Neili_Cry") {
						// The shuttle works only when dropped on "Neili_Cry". Its icon is hidden
						// and the box is asked to show its text background.
						StartCoroutine(ParticleItemEquip());
						_uiShuttleInv.renderer.enabled = false;
						_uiShuttleInv.collider.enabled = false;
						
						_onuleBox.SendMessage("UITextBGOn", SendMessageOptions.DontRequireReceiver);
					}
					// ------ User in Inventory scene, Fail ------ //
					else {
						_uiShuttleInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiShuttleInv.transform.collider.enabled = true;
						_uiShuttleInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bettle_nor") as Texture2D;
					}
				break;
				}
			}
			// --------------------- Not Onule Body & Onule Box --------------------------------- //
			else if(hit.transform.tag == "OnuleBox") {
				switch(_selectedItem) {
				// For Goggle ----------------- //
				case 1:
					// Equipping means showing the worn item, hiding the icon and disabling its
					// collider. The icon is still moved back to the row, though it stays hidden
					// there.
					StartCoroutine(ParticleItemEquip());	
					_goggle.renderer.enabled = true; 
					_uiGoggle.renderer.enabled = false;
					_uiGoggle.collider.enabled = false;
					_uiGoggle.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
				break;
				// For Blade ----------------- //
				case 2:
					StartCoroutine(ParticleItemEquip());	
					_blade.renderer.enabled = true; 
					_uiBlade.renderer.enabled = false;
					_uiBlade.collider.enabled = false;
					_uiBlade.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					// Static flag read elsewhere; Awake resets it to false each scene.
					Jangsang._bladeEquip = true;
					
					// In stage 5 the blade and the full spray take turns: equipping the blade
					// sends CallNormal and, if the full spray has been made, shows its icon again
					// with the normal texture, so it can be swapped back.
					if(StageManager.StageInfo == 5) {
						_onuleBox.SendMessage("CallNormal", SendMessageOptions.DontRequireReceiver);
						
						// Change Arm Outlook
						_sprayFull.transform.renderer.material.mainTexture = Resources.Load("Texture/Stage5/gun_nor_02") as Texture2D;
						if(Stage5Interect._sprayMake) {
							_sprayFull.renderer.enabled = true;
							_sprayFull.collider.enabled = true;	
						}
					}
				break;
				// For Glove ----------------- //
				case 3:
					StartCoroutine(ParticleItemEquip());	
					// Besides showing the glove, sets a static flag on Stage4OnuleController and
					// sends CallGlove, so both paths learn about the equip.
					_glove.renderer.enabled = true;
					Stage4OnuleController._gloveEquip = true; 
					_uiGlove.renderer.enabled = false;
					_uiGlove.collider.enabled = false;
					_uiGlove.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_onuleBox.SendMessage("CallGlove", SendMessageOptions.DontRequireReceiver);
				break;
				// For Hat -------------------- //
				case 4:
					StartCoroutine(ParticleItemEquip());	
					_hat.renderer.enabled = true;
					_uiHat.renderer.enabled = false;
					_uiHat.collider.enabled = false;
					_uiHat.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_onuleBox.SendMessage("CallHat", SendMessageOptions.DontRequireReceiver);
				break;
				
				case 5:
					// Codes 5 to 10, 12, 13 and 15 to 21 cannot be worn, so a drop on the box
					// restores them exactly as a failed drop elsewhere does.
					_bambus01.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_bambus01.transform.collider.enabled = true;
					_bambus01.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bamboo_01_nor") as Texture2D;
				break;
				
				case 6:
					_bambus02.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_bambus02.transform.collider.enabled = true;
					_bambus02.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bamboo_02_nor") as Texture2D;
				break;
				
				case 7:
					_spray.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_spray.transform.collider.enabled = true;
					_spray.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/gun_nor") as Texture2D;
				break;
				
				case 8:
					_uiGarlicInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGarlicInv.transform.collider.enabled = true;
					_uiGarlicInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/onion_nor") as Texture2D;
				break;	
				
				case 9:
					_uiSmallStoneInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiSmallStoneInv.transform.collider.enabled = true;
					_uiSmallStoneInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/stone_nor") as Texture2D;
				break;	
				
				case 10:
					_uiGarlicJuice.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGarlicJuice.transform.collider.enabled = true;
					_uiGarlicJuice.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/onionjuice_nor") as Texture2D;
				break;	
				
				case 11:
					// ------------ Spray Full ------------------- //
					// ----------------- From Ground -------------- //
					StartCoroutine(ParticleItemEquip());
					// Equipping the full spray hides its icon and sends CallSpray. The blade icon
					// is then shown and re-enabled, the reverse of case 2, so the player can
					// switch back.
					_sprayFull.renderer.enabled = false;
					_sprayFull.collider.enabled = false;
					_sprayFull.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_onuleBox.SendMessage("CallSpray", SendMessageOptions.DontRequireReceiver);
					
					_uiBlade.renderer.enabled = true;
					_uiBlade.collider.enabled = true;
					_uiBlade.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/dagger_nor") as Texture2D;
				break;
				
				case 12:
					_uiRope.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiRope.transform.collider.enabled = true;
					_uiRope.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/trap_nor") as Texture2D;
				break;
				
				case 13:
					_uiLinenInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiLinenInv.transform.collider.enabled = true;
					_uiLinenInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/rope_nor") as Texture2D;
				break;
				
				case 14:
					// The snowshoes are equipped only by message: the icon is hidden and the box
					// receives EquipSnowShose. No worn object is shown by this script.
					StartCoroutine(ParticleItemEquip());
					_uiSnowshose.renderer.enabled = false;
					_uiSnowshose.collider.enabled = false;
					_uiSnowshose.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					// ---------- Equip Snowshose ------------------ //
					_onuleBox.SendMessage("EquipSnowShose", SendMessageOptions.DontRequireReceiver);
				break;
				
				case 15:
					_uiNiddle.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiNiddle.transform.collider.enabled = true;
					_uiNiddle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/cactus_nor") as Texture2D;
				break;
				
				case 16:
					_uiPumpkinLeaf1.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiPumpkinLeaf1.transform.collider.enabled = true;
					_uiPumpkinLeaf1.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/leaf_01_nor") as Texture2D;
				break;
				
				case 17:
					_uiPumpkinLeaf2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiPumpkinLeaf2.transform.collider.enabled = true;
					_uiPumpkinLeaf2.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/leaf_02_nor") as Texture2D;
				break;
				
				case 18:
					_uiPumpkinLeafMix.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiPumpkinLeafMix.transform.collider.enabled = true;
					_uiPumpkinLeafMix.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/lotus_nor") as Texture2D;
				break;
				
				case 19:
					_uiSaddleInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiSaddleInv.transform.collider.enabled = true;
					_uiSaddleInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/saddle_nor") as Texture2D;
				break;
				
				case 20:
					_uiBucket.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiBucket.collider.enabled = true;
					_uiBucket.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_break_nor") as Texture2D;
				break;
				
				case 21:
					_uiShuttleInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiShuttleInv.collider.enabled = true;
					_uiShuttleInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bettle_nor") as Texture2D;
				break;
				}
			}
			// Every release that ends a drag clears the selection.
			_selectedItem = 0;
		}
	}
	
	/// <summary>
	/// Called every frame while the button is held. With nothing selected, no case matches and
	/// nothing moves.
	/// </summary>
	void ClickMouse() {
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		// The icon follows only while the cursor ray hits some collider; over empty space it stays
		// where it was last placed.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.0f));
			switch(_selectedItem) {
			case 1:
				// Offset from the cursor, applied the same way for every code. For example, a
				// cursor at world (3.0, 1.0) places the icon at (2.5, 1.4, -26). The z of -26
				// differs by one unit from the resting -25.
				_uiGoggle.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
				
			case 2:
				_uiBlade.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
				
			case 3:
				_uiGlove.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
				
			case 4:
				_uiHat.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
				
			case 5:
				_bambus01.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 6:
				_bambus02.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
				
			case 7:
				_spray.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
						
			case 8:
				_uiGarlicInv.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 9:
				_uiSmallStoneInv.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 10:
				_uiGarlicJuice.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 11:
				_sprayFull.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 12:
				_uiRope.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 13:
				_uiLinenInv.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 14:
				_uiSnowshose.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 15:
				_uiNiddle.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 16:
				_uiPumpkinLeaf1.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 17:
				_uiPumpkinLeaf2.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 18:
				_uiPumpkinLeafMix.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 19:
				_uiSaddleInv.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 20:
				_uiBucket.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			
			case 21:
				_uiShuttleInv.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f, -26);
			break;
			}
		}
	}
	
	/// <summary>
	/// Picks an icon only when the hit's tag or name matches an icon allowed in the current stage.
	/// Goggle and glove may be matched by tag, the others by name.
	/// </summary>
	void ClickMouseDown() {
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			// Kept for the release handler, which falls back to it when the release ray hits
			// nothing.
			_pressHit = hit;
			// The goggle can be picked in stage 1 and, further down, in stage 5. The blade can be
			// picked in stage 3 and in stage 5.
			if(hit.transform.tag == "UI_Goggle" && StageManager.StageInfo == 1) {
				_uiItemPos = _uiGoggle.transform.position;
				_selectedItem = 1;
				// Disabling the picked icon's collider lets the drag and release rays pass through
				// it to what lies below. The release handler turns it back on unless the item is
				// used up.
				_uiGoggle.transform.collider.enabled = false;
				_uiGoggle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/goggle_focus") as Texture2D;
			}
			else if(hit.transform.tag == "UI_Blade" && StageManager.StageInfo == 3) {
				_uiItemPos = _uiBlade.transform.position;
				_selectedItem = 2;
				_uiBlade.transform.collider.enabled = false;
				_uiBlade.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/dagger_focus") as Texture2D;
			}
			else if(StageManager.StageInfo == 4) {
				if(hit.transform.tag == "UI_Glove") {
					_uiItemPos = _uiGlove.transform.position;
					_selectedItem = 3;
					_uiGlove.transform.collider.enabled = false;
					_uiGlove.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/gloves_focus") as Texture2D;
				}
				else if(hit.transform.tag == "UI_Hat") {
					_uiItemPos = _uiHat.transform.position;
					_selectedItem = 4;
					_uiHat.transform.collider.enabled = false;
					_uiHat.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/cap_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_Niddle") {
					_uiItemPos = _uiNiddle.transform.position;
					_selectedItem = 15;
					_uiNiddle.transform.collider.enabled = false;
					_uiNiddle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/cactus_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_PumpkinLeaf1") {
					_uiItemPos = _uiPumpkinLeaf1.transform.position;
					_selectedItem = 16;
					_uiPumpkinLeaf1.transform.collider.enabled = false;
					_uiPumpkinLeaf1.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/leaf_01_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_PumpkinLeaf2") {
					_uiItemPos = _uiPumpkinLeaf2.transform.position;
					_selectedItem = 17;
					_uiPumpkinLeaf2.transform.collider.enabled = false;
					_uiPumpkinLeaf2.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/leaf_02_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_PumpkinLeafMix") {
					_uiItemPos = _uiPumpkinLeafMix.transform.position;
					_selectedItem = 18;
					_uiPumpkinLeafMix.transform.collider.enabled = false;
					_uiPumpkinLeafMix.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/lotus_focus") as Texture2D;
				}
			}
			else if(hit.transform.tag == "UI_Goggle" && StageManager.StageInfo == 5) {
				_uiItemPos = _uiGoggle.transform.position;
				_selectedItem = 1;
				_uiGoggle.transform.collider.enabled = false;
				_uiGoggle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/goggle_focus") as Texture2D;
			}
			else if(hit.transform.tag == "UI_Blade" && StageManager.StageInfo == 5) {
				_uiItemPos = _uiBlade.transform.position;
				_selectedItem = 2;
				_uiBlade.transform.collider.enabled = false;
				_uiBlade.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/dagger_focus") as Texture2D;
			}
			else if(StageManager.StageInfo == 5) {
				if(hit.transform.name == "UI_Bambusoideae_1") {
					_uiItemPos = _bambus01.transform.position;
					_selectedItem = 5;
					// The hit is the object whose name just matched, so disabling
					// `hit.transform`'s collider affects the same object as the named field.
					hit.transform.collider.enabled = false;
					_bambus01.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bamboo_01_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_Bambusoideae_2") {
					_uiItemPos = _bambus02.transform.position;
					_selectedItem = 6;
					hit.transform.collider.enabled = false;
					_bambus02.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bamboo_02_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_Spray") {
					_uiItemPos = _spray.transform.position;
					_selectedItem = 7;
					hit.transform.collider.enabled = false;
					_spray.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/gun_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_GarlicInv") {
					_uiItemPos = _uiGarlicInv.transform.position;
					_selectedItem = 8;
					hit.transform.collider.enabled = false;
					_uiGarlicInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/onion_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_SmallStoneInv") {
					_uiItemPos = _uiSmallStoneInv.transform.position;
					_selectedItem = 9;
					hit.transform.collider.enabled = false;
					_uiSmallStoneInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/stone_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_GarlicJuice") {
					_uiItemPos = _uiGarlicJuice.transform.position;
					_selectedItem = 10;
					hit.transform.collider.enabled = false;
					_uiGarlicJuice.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/onionjuice_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_SprayFull") {
					_uiItemPos = _sprayFull.transform.position;
					_selectedItem = 11;
					hit.transform.collider.enabled = false;
					_sprayFull.transform.renderer.material.mainTexture = Resources.Load("Texture/Stage5/gun_focus_02") as Texture2D;
				}
			}
			else if(StageManager.StageInfo == 6) {
				if(hit.transform.name == "UI_Rope") {
					_uiItemPos = _uiRope.transform.position;
					_selectedItem = 12;
					hit.transform.collider.enabled = false;
					_uiRope.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/trap_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_LinenInv") {
					_uiItemPos = _uiLinenInv.transform.position;
					_selectedItem = 13;
					hit.transform.collider.enabled = false;
					_uiLinenInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/rope_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_Snowshose") {
					_uiItemPos = _uiSnowshose.transform.position;
					_selectedItem = 14;
					hit.transform.collider.enabled = false;
					_uiSnowshose.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/shoes_focus") as Texture2D;
				}
			}
			else if(StageManager.StageInfo == 7) {
				if(hit.transform.name == "UI_SaddleInv") {
					_uiItemPos = _uiSaddleInv.transform.position;
					_selectedItem = 19;
					hit.transform.collider.enabled = false;
					_uiSaddleInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/saddle_focus") as Texture2D;
				}
			}
			else if(StageManager.StageInfo == 9) {
				if(hit.transform.name == "UI_Snowshose") {
					_uiItemPos = _uiSnowshose.transform.position;
					_selectedItem = 14;
					hit.transform.collider.enabled = false;
					_uiSnowshose.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/shoes_focus") as Texture2D;
				}
				else if(hit.transform.name == "UI_Shuttle") {
					_uiItemPos = _uiShuttleInv.transform.position;
					_selectedItem = 21;
					hit.transform.collider.enabled = false;
					_uiShuttleInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bettle_focus") as Texture2D;
				}
			}
			else if(StageManager.StageInfo == 10) {
				if(hit.transform.name == "UI_Bucket") {
					_uiItemPos = _uiBucket.transform.position;
					_selectedItem = 20;
					hit.transform.collider.enabled = false;
					_uiBucket.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_break_focus") as Texture2D;
				}
			}
			else {
				// Reached only when the stage matches none of the branches above, such as stage 1
				// or 3 with a hit that is not that stage's icon. The selection is then cleared.
				_selectedItem = 0;
			}
		}
	}
	
	/// <summary>
	/// The first part runs synchronously inside StartCoroutine, so the sound is chosen while
	/// `_selectedItem` still holds the dropped code, before the release handler clears it to 0.
	/// </summary>
	IEnumerator ParticleItemEquip() {
		// Code 2, the blade, gets the dagger sound; every other equip gets Equip1.
		if(_selectedItem != 2) {
			SoundController.PlaySound(SoundController.Equip1);
		} else if(_selectedItem == 2) {
			SoundController.PlaySound(SoundController.DaggerEquip);
		}
		// Moves the equip emitter to the cursor but keeps its own z.
		_particleItemEquip.transform.position = new Vector3(_screenPos.x, _screenPos.y, _particleItemEquip.transform.position.z);
		_particleItemEquip.particleEmitter.emit = true;
		// Emits for half a second, then stops. The emitter object itself stays active.
		yield return new WaitForSeconds(0.5f);
		_particleItemEquip.particleEmitter.emit = false;
	}
	
	/// <summary>
	/// Plays the mix sound and shows two effects at the drop point for 0.5 s, then stops both.
	/// </summary>
	IEnumerator ParticleItemMix() {
		SoundController.PlaySound(SoundController.ItemMix);
		// The first effect sits 0.2 units below the cursor. The second uses the cursor y but takes
		// its z from the first effect's emitter.
		_particleItemMix.transform.position = new Vector3(_screenPos.x, _screenPos.y - 0.2f, _particleItemMix.transform.position.z);
		_particleItemMix.particleEmitter.emit = true;
		_particleMix.SetActive(true);
		_particleMix.transform.position = new Vector3(_screenPos.x, _screenPos.y, _particleItemMix.transform.position.z);
		
		yield return new WaitForSeconds(0.5f);
		_particleItemMix.particleEmitter.emit = false;
		_particleMix.SetActive(false);
	}
	
	/// <summary>
	/// Same equip emitter and duration as ParticleItemEquip, but at a given point with z pulled
	/// back by 1.0 and no sound. For example, (2, 3, -20) emits at (2, 3, -21).
	/// </summary>
	IEnumerator ParticleItemPut(float x, float y, float z) {
		_particleItemEquip.transform.position = new Vector3(x, y, z - 1.0f);
		_particleItemEquip.particleEmitter.emit = true;
		yield return new WaitForSeconds(0.5f);
		_particleItemEquip.particleEmitter.emit = false;
	}
	
	/// <summary>
	/// Asks the bag to run its ScalePopCall handler, then plays the put burst at `_tempObjPos`,
	/// which must be set in the Inspector or this method throws.
	/// </summary>
	void ItemPut() {
		_bag.SendMessage("ScalePopCall", SendMessageOptions.DontRequireReceiver);
		StartCoroutine(ParticleItemPut(_tempObjPos.transform.position.x, _tempObjPos.transform.position.y, _tempObjPos.transform.position.z));
	}
}
