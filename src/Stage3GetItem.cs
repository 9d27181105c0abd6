/*
 * Lets the player drag inventory icons with the left mouse button and combine them by dropping one
 * on another. Update sends each press, hold and release to ClickMouseDown, ClickMouse and
 * ClickMouseUp. These three share _selectedItem, the stored ray and hit, _pressHit and _uiItemPos.
 * A press on an icon records its slot position, disables its collider and marks it as held, and
 * holding moves it under the pointer. On release the held icon merges with the icon beneath it, is
 * used on GrassDumy, or goes back to its slot. ParticleItemMix plays the merge sound and particles
 * at the drop point.
 */
using UnityEngine;
using System.Collections;

public class Stage3GetItem : MonoBehaviour
{
	/// <summary>
	/// Set by ClickMouseDown and ClickMouseUp; ClickMouse only reuses it and never casts from the
	/// current pointer.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	
	private Vector3 _screenPos;
	/// <summary>
	/// Slot position of the icon picked up, recorded on press. Only its x is used when an icon is
	/// put back; y and z come from tempY and -25.
	/// </summary>
	private Vector3 _uiItemPos;
	
	public GameObject OnuleBox;
	
	private GameObject _particleItemEquip;
	private GameObject _particleItemMix;
	private GameObject _particleMix;
	
	private GameObject _uiGrass1;
	private GameObject _uiGrass2;
	private GameObject _uiGrass3;
	
	private GameObject _mixGrass1;
	private GameObject _mixGrass2;
	
	/// <summary>
	/// Shown when UI_Grass++ appears and hidden again when that mix is used on GrassDumy.
	/// </summary>
	private GameObject _arrowDown;
	
	/// <summary>
	/// Casts the press ray and places the dragged icon; releases are projected through the main
	/// camera instead.
	/// </summary>
	public static GameObject subCamera;
	public static GameObject Exclamation;
	
	/// <summary>
	/// 0 when nothing is held; 1 to 3 for UI_GrassInv1 to 3, 4 for UI_Grass+ and 5 for UI_Grass++,
	/// as set in ClickMouseDown.
	/// </summary>
	private int _selectedItem;
	
	/// <summary>
	/// What the press that picked the item hit: the item itself.
	/// </summary>
	private RaycastHit _pressHit;
	
	/// <summary>
	/// Every put-back places the icon at this y, not at the y recorded in _uiItemPos.
	/// </summary>
	private float tempY;
	
	void Awake(){
		// GameObject.Find returns only active objects, and ParticleItemMix deactivates this one
		// after each use, so the reference is taken in Awake while it is still active.
		_particleMix = GameObject.Find("greenFireExplosionBase");
	}
	
	void Start ()
	{
		subCamera = GameObject.Find("Camera");
		
		_particleItemEquip = GameObject.FindWithTag("Particle_ItemEquip");
		_particleItemMix = GameObject.Find("Particle_ItemMix");
		
		_uiGrass1 = GameObject.Find("UI_GrassInv1");
		_uiGrass2 = GameObject.Find("UI_GrassInv2");
		_uiGrass3 = GameObject.Find("UI_GrassInv3");
		
		_mixGrass1 = GameObject.Find("UI_Grass+");
		_mixGrass2 = GameObject.Find("UI_Grass++");
		
		_arrowDown = GameObject.Find("ArrowDown");
		Exclamation = GameObject.Find("Exclamation mark");
		
		tempY = -2.205f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0)) // 마우스 누르면
		{
			// 기능 호출
			ClickMouseDown ();
		}
		
		// GetMouseButton is also true on the press frame, so an icon selected by ClickMouseDown is
		// moved to the pointer in that same frame; the checks run in press, hold, release order.
		if(Input.GetMouseButton(0)) // 마우스 누르고 있으면
		{
			// 기능 호출
			ClickMouse ();
		}
		
		if(Input.GetMouseButtonUp(0)) // 마우스 땠으면
		{
			// 기능 호출
			ClickMouseUp ();
		}
	}
	
	/// <summary>
	/// Resolves a drop. Any hit ends the drag and clears _selectedItem; a release over nothing
	/// counts as a drop on the held item itself, which puts it back in its slot.
	/// </summary>
	void ClickMouseUp () // 마우스 땠을 때
	{
		// 레이캐스트를 쏴서 마우스가 클릭가능한 콜라이더에 클릭하면
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		Debug.DrawRay(ray.origin, ray.direction * 60, Color.green, 5);
		
		// Runs on a hit, or on a miss while an icon is held; a miss with nothing held does nothing
		// and leaves _selectedItem as it is.
		if(Physics.Raycast(ray, out hit, float.PositiveInfinity) || _selectedItem != 0)
		{
			// Example: with selection 1 the press hit is UI_GrassInv1, which matches neither
			// UI_GrassInv2 nor UI_GrassInv3 in case 1, so the else branch runs.
			if(hit.transform == null)
			{
				hit = _pressHit;
			}
			// Drop point in world space, read by ParticleItemMix to place the merge effects.
			_screenPos = Camera.mainCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
			
			// A release over an object tagged OnuleBox only puts the held icon back; any other
			// target is checked for a merge first.
			if(hit.transform.tag != "OnuleBox") // 오늘이 인벤토리가 아니라면
			{
				// Whichever pair of UI_GrassInv1 to 3 is merged, the first mix hides slots 1 and 3
				// and reveals UI_Grass+. Slot 2 stays and is put back when it is the dragged one.
				// Slot 2 and UI_Grass+ then make UI_Grass++, which is used on GrassDumy.
				switch(_selectedItem)
				{
				case 1: // 1번 포션 들고 있으면
					if(hit.transform.name == "UI_GrassInv2")//인벤토리 2번(붉은 풀)이고
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass1.renderer.enabled = false;
						_uiGrass1.collider.enabled = false;
						
						_uiGrass3.renderer.enabled = false;
						_uiGrass3.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = true;
						_mixGrass1.collider.enabled = true;
					}
					else if(hit.transform.name == "UI_GrassInv3")//인벤토리 3번(파란 풀)이면
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass1.renderer.enabled = false;
						_uiGrass1.collider.enabled = false;
						
						_uiGrass3.renderer.enabled = false;
						_uiGrass3.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = true;
						_mixGrass1.collider.enabled = true;
					}
					else
					{
						// Put-back example: a slot recorded at x 1.3 returns to (1.3, -2.205,
						// -25). Re-enabling the collider lets it be picked again, and the focus
						// texture set on press is swapped back to the normal one.
						_uiGrass1.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGrass1.collider.enabled = true;
						_uiGrass1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					}
					break;
				case 2: // 2번 포션(붉은 풀 가디언) 들고 있으면
					if(hit.transform.name == "UI_GrassInv1")//인벤토리 1번(파란 풀)일 때
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass1.renderer.enabled = false;
						_uiGrass1.collider.enabled = false;
						
						_uiGrass3.renderer.enabled = false;
						_uiGrass3.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = true;
						_mixGrass1.collider.enabled = true;
						
						// The dragged icon 2 is not consumed here; it returns to its slot while
						// slots 1 and 3 are used up.
						_uiGrass2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGrass2.collider.enabled = true;
						_uiGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					}
					else if(hit.transform.name == "UI_GrassInv3")//인벤토리 3번(파란 풀 가디언)일 때
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass3.renderer.enabled = false;
						_uiGrass3.collider.enabled = false;
						
						_uiGrass1.renderer.enabled = false;
						_uiGrass1.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = true;
						_mixGrass1.collider.enabled = true;
						
						_uiGrass2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGrass2.collider.enabled = true;
						_uiGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					}
					else if(hit.transform.name == "UI_Grass+")//장식물에 드랍하면
					{
						StartCoroutine(ParticleItemMix());
						
						// Second-stage mix: slot 2 and UI_Grass+ are consumed, UI_Grass++ appears
						// and the down arrow is shown.
						_uiGrass2.renderer.enabled = false;
						_uiGrass2.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = false;
						_mixGrass1.collider.enabled = false;
						
						_mixGrass2.renderer.enabled = true;
						_mixGrass2.collider.enabled = true;
						
						_arrowDown.renderer.enabled = true;
					}
					else
					{
						_uiGrass2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGrass2.collider.enabled = true;
						_uiGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					}
					break;
				case 3: // 3번 포션(파란 풀 가디언) 들고 있으면
					if(hit.transform.name == "UI_GrassInv2")//인벤토리 2번(붉은 풀 가디언)일 때
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass3.renderer.enabled = false;
						_uiGrass3.collider.enabled = false;
						
						_uiGrass1.renderer.enabled = false;
						_uiGrass1.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = true;
						_mixGrass1.collider.enabled = true;
					}
					else if(hit.transform.name == "UI_GrassInv1")//인벤토리 1번(파란 풀)이면
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass1.renderer.enabled = false;
						_uiGrass1.collider.enabled = false;
						
						_uiGrass3.renderer.enabled = false;
						_uiGrass3.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = true;
						_mixGrass1.collider.enabled = true;
					}
					else
					{
						_uiGrass3.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_uiGrass3.collider.enabled = true;
						_uiGrass3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					}
					break;
				case 4: // 4번 포션 들고 있으면
					if(hit.transform.name == "UI_GrassInv2")//인벤토리 2번(붉은 풀)이고
					{
						StartCoroutine(ParticleItemMix());
						
						_uiGrass2.renderer.enabled = false;
						_uiGrass2.collider.enabled = false;
						
						_mixGrass1.renderer.enabled = false;
						_mixGrass1.collider.enabled = false;
						
						_mixGrass2.renderer.enabled = true;
						_mixGrass2.collider.enabled = true;
						
						_arrowDown.renderer.enabled = true;
					}
					else
					{
						// UI_Grass+ returns with Grass3_nor, matching the Grass3_focus it got on
						// press; UI_Grass++ pairs Grass2_nor with Grass2_focus the same way.
						_mixGrass1.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_mixGrass1.collider.enabled = true;
						_mixGrass1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass3_nor") as Texture2D;
					}
					break;
				case 5: // 5번 포션 들고 있으면
					// The final mix acts only on an object named GrassDumy. That object receives
					// CallAnimation, with no error if it has no handler, and StageManager.control2
					// becomes 1.
					if(hit.transform.name == "GrassDumy")
					{
						_mixGrass2.renderer.enabled = false;
						_mixGrass2.collider.enabled = false;
						
						_arrowDown.renderer.enabled = false;
						
						hit.transform.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
						StageManager.control2 = 1;
					}
					else
					{
						_mixGrass2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
						_mixGrass2.collider.enabled = true;
						_mixGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass2_nor") as Texture2D;
					}
					break;
				}
			}
			else if(hit.transform.tag == "OnuleBox") // 오늘이 인벤토리라면
			{
				switch(_selectedItem)
				{
				case 1:
					_uiGrass1.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGrass1.collider.enabled = true;
					_uiGrass1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					break;
				case 2:
					_uiGrass2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGrass2.collider.enabled = true;
					_uiGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					break;
				case 3:
					_uiGrass3.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_uiGrass3.collider.enabled = true;
					_uiGrass3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_nor") as Texture2D;
					break;
				case 4:
					_mixGrass1.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_mixGrass1.collider.enabled = true;
					_mixGrass1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass3_nor") as Texture2D;
					break;
				case 5:
					_mixGrass2.transform.position = new Vector3(_uiItemPos.x, tempY, -25);
					_mixGrass2.collider.enabled = true;
					_mixGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass2_nor") as Texture2D;
					break;
				}
			}
			// Cleared after any release that ends a drag so a later drag frame cannot move an item
			// that was already placed or used.
			_selectedItem = 0;
		}
	}
	
	void ClickMouse () // 마우스를 누르고 있을 때
	{
		// Repeats the stored press ray rather than a ray from the current pointer. The icon
		// follows the pointer only on frames where that ray still hits a collider.
		if(Physics.Raycast (ray, out hit, float.PositiveInfinity))
		{
			// The icon sits offset from the pointer: a pointer at world (3, 1) puts it at (2.5,
			// 1.4, -26), at z -26 rather than the slot depth of -25.
			_screenPos = subCamera.camera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
			
			switch(_selectedItem)
			{
			case 1:
				// 1번 포션의 위치, 움직임
				_uiGrass1.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f,-26);
				break;
			case 2:
				// 2번 포션의 위치, 움직임
				_uiGrass2.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f,-26);
				break;
			case 3:
				// 3번 포션의 위치, 움직임
				_uiGrass3.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f,-26);
				break;
			case 4:
				// 4번 포션의 위치, 움직임
				_mixGrass1.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f,-26);
				break;
			case 5:
				// 5번 포션의 위치, 움직임
				_mixGrass2.transform.position = new Vector3(_screenPos.x - 0.5f, _screenPos.y + 0.4f,-26);
				break;
			}
		}
	}
	
	void ClickMouseDown ()
	{
		// The press ray goes through subCamera, which Start finds by the name Camera.
		ray = subCamera.camera.ScreenPointToRay(Input.mousePosition);
		
		if(Physics.Raycast (ray, out hit, Mathf.Infinity))
		{
			// Stored for every press that hits anything, not only an icon; ClickMouseUp falls back
			// to it when the release ray hits nothing.
			_pressHit = hit;
			_screenPos = Camera.mainCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
			
			// 만약 1번 포션을 눌렀다면
			if(hit.transform.name =="UI_GrassInv1")
			{
				_uiItemPos = _uiGrass1.transform.position;
				_selectedItem = 1;
				// With the icon's collider off, the release ray passes through the dragged icon to
				// whatever lies under it. Every put-back path turns the collider on again.
				_uiGrass1.collider.enabled = false;
				_uiGrass1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_focus") as Texture2D;
			}
			// 만약 2번 포션을 눌렀다면
			else if(hit.transform.name =="UI_GrassInv2")
			{
				_uiItemPos = _uiGrass2.transform.position;
				_selectedItem = 2;
				_uiGrass2.collider.enabled = false;
				_uiGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_focus") as Texture2D;
			}
			// 만약 3번 포션을 눌렀다면
			else if(hit.transform.name =="UI_GrassInv3")
			{
				_uiItemPos = _uiGrass3.transform.position;
				_selectedItem = 3;
				_uiGrass3.collider.enabled = false;
				_uiGrass3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass_focus") as Texture2D;
			}
			// 만약 4번 포션을 눌렀다면
			else if(hit.transform.name =="UI_Grass+")
			{
				_uiItemPos = _mixGrass1.transform.position;
				_selectedItem = 4;
				_mixGrass1.collider.enabled = false;
				_mixGrass1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass3_focus") as Texture2D;
			}
			else if(hit.transform.name == "UI_Grass++")
			{
				_uiItemPos = _mixGrass2.transform.position;
				_selectedItem = 5;
				_mixGrass2.collider.enabled = false;
				_mixGrass2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/Grass2_focus") as Texture2D;
			}
			else
			{
				// A press on anything other than an icon clears the selection, so a later release
				// cannot act on an earlier icon.
				_selectedItem = 0;
			}
		}
	}
	
	IEnumerator ParticleItemEquip()
	{
		_particleItemEquip.transform.position = new Vector3(_screenPos.x, _screenPos.y, _particleItemEquip.transform.position.z);
		_particleItemEquip.particleEmitter.emit = true;
		
		yield return new WaitForSeconds(0.5f);
		
		_particleItemEquip.particleEmitter.emit = false;
	}
	
	IEnumerator ParticleItemMix()
	{
		SoundController.PlaySound(SoundController.ItemMix);
		
		// Both effects are placed at the drop point, this one 0.2 lower, and both use
		// _particleItemMix's own z. After 0.5 seconds emission stops and _particleMix is
		// deactivated.
		_particleItemMix.transform.position = new Vector3(_screenPos.x, _screenPos.y - 0.2f, _particleItemMix.transform.position.z);
		_particleItemMix.particleEmitter.emit = true;
		_particleMix.SetActive(true);
		_particleMix.transform.position = new Vector3(_screenPos.x, _screenPos.y, _particleItemMix.transform.position.z);
		yield return new WaitForSeconds(0.5f);
		
		_particleItemMix.particleEmitter.emit = false;
		_particleMix.SetActive(false);
	}
	
	IEnumerator ParticleItemPut(float x, float y, float z)
	{
		_particleItemEquip.transform.position = new Vector3(x, y, z - 1);
		_particleItemEquip.particleEmitter.emit = true;
		
		yield return new WaitForSeconds(0.5f);
		
		_particleItemEquip.particleEmitter.emit = false;
	}
}
