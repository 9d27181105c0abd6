/*
 * Drives drag-and-drop of inventory icons: a press over an icon picks it, holding moves it with
 * the cursor, and release decides what happens to it. Update routes the mouse button's down, held
 * and up states to ClickMouseDown, ClickMouse and ClickMouseUp, which share _selectedItem,
 * _uiItemPos, _pressHit and the ray. On release the icon is put back at its saved x and a fixed y,
 * equipped on the OnuleBox-tagged object, combined with another icon, or used on a named scene
 * object. The selection is then cleared, and the particle coroutines place their effects at the
 * release point kept in _screenPos.
 */
using UnityEngine;
using System.Collections;

public class UI_ItemSelect2 : MonoBehaviour
{
	/// <summary>
	/// Built on press and rebuilt on release; ClickMouse reuses it unchanged while the button is
	/// held.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;

	private Vector3 _screenPos;     // 월드 마우스 좌표
	/// <summary>
	/// Saved on press; only its x is read back, when the icon returns to its slot.
	/// </summary>
	private Vector3 _uiItemPos;     // 아이템 현재 위치값
	/// <summary>
	/// ClickMouseDown continues the numbering: 3 plant, 4 resin, 5 UI_Mix1, 6 UI_Mix2, 7 UI_Bucket,
	/// 8 UI_BucketFine, 9 hammer. Every switch in this class keys on these values, and none has a
	/// case for 0.
	/// </summary>
	private int _selectedItem;      // 선택한 아이템 번호 (0: 없음, 1: 눈, 2: 칼)
	// What the press that picked the item hit: the item itself.
	private RaycastHit _pressHit;

	/// <summary>
	/// Receives the SendMessage animation calls made after an item is used successfully on a scene
	/// object.
	/// </summary>
	public GameObject OnuleBox;
	private GameObject _particleItemEquip;
	private GameObject _particleItemMix;
	private GameObject _uiGoggle;
	private GameObject _uiBlade;
	private GameObject _goggle;
	private GameObject _blade;
	/// <summary>
	/// Inventory slots assigned in Awake only when StageManager.StageInfo is 10; in other stages
	/// they stay null.
	/// </summary>
	private GameObject _uiBucketInv;        
	private GameObject _uiBucketFineInv;    
	private GameObject _uiMix1Inv;			
	private GameObject _uiMix2Inv;			
	private GameObject _uiPlantInv;			
	private GameObject _uiResinInv;			
	private GameObject _Plant;			
	private GameObject _Resin;			

	// stage 11
	private GameObject _uiHammer;
	private GameObject _arrow;		// 화살표

	private GameObject _particleGet1;
	private GameObject _particleGet2;
	/// <summary>
	/// Found in every stage except 11 and hidden at once, so it shows only while ParticleItemMix
	/// runs.
	/// </summary>
	private GameObject _particleMix;

	// stage11에서 검을 선택했는가
	public static bool _equipBlade;

	// subCamera
	public static GameObject subCamera;

	/// <summary>
	/// Resting y for every icon put back in its slot; set in Start.
	/// </summary>
	private float tempY;

	/// <summary>
	/// Looks up the stage 10 inventory slots by name; GameObject.Find only returns active objects,
	/// so a slot inactive at this point stays null.
	/// </summary>
	void Awake()
	{
		// Stage 10
		if (StageManager.StageInfo == 10)
		{
			// inventory GameObject
			_uiBucketInv = GameObject.Find("UI_Bucket");
			_uiBucketFineInv = GameObject.Find("UI_BucketFine");
			_uiMix1Inv = GameObject.Find("UI_Mix1");
			_uiMix2Inv = GameObject.Find("UI_Mix2");
			_uiPlantInv = GameObject.Find("UI_Plant");
			_uiResinInv = GameObject.Find("UI_Resin");

			_Plant = GameObject.Find("UI_DropPlant");
			_Resin = GameObject.Find("UI_DropResin");
		}

	}

	/// <summary>
	/// Finds the objects used in every stage, then the stage-specific ones: stage 11 gets the
	/// hammer and arrow, every other stage the pickup and mix particles. _equipBlade is static, so
	/// it is reset here each time this component starts.
	/// </summary>
	void Start()
	{
		// 캐릭터가 있는 subcamera
		subCamera = GameObject.Find("Camera");

		// particle
		_particleItemEquip = GameObject.FindWithTag("Particle_ItemEquip");
		_particleItemMix = GameObject.Find("Particle_ItemMix");

		// variable working in both stages
		_uiGoggle = GameObject.Find("UI_Goggle");
		_goggle = GameObject.Find("goggle");
		_uiBlade = GameObject.Find("UI_Blade");
		_blade = GameObject.Find("Blade");

		_equipBlade = false;

		if (StageManager.StageInfo == 11)
		{
			Debug.Log("Stage set");
			_uiHammer = GameObject.Find("UI_Hammer");
			_arrow = GameObject.Find("ArrowDown3");
		}

		// Only Stage10
		if (StageManager.StageInfo != 11)
		{
			_particleGet1 = GameObject.Find("Particle_ItemGet");
			_particleGet2 = GameObject.Find("holyExplosionBase");
			_particleMix = GameObject.Find("greenFireExplosionBase");
			_particleMix.SetActive(false);
		}

		tempY = -2.205f;
	}

	/// <summary>
	/// Checks down, held and up in this order, so a press and release landing in one frame still
	/// run pick, move and drop in sequence.
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ClickMouseDown();
		}

		if (Input.GetMouseButton(0))
		{
			ClickMouse();
		}

		if (Input.GetMouseButtonUp(0))
		{
			ClickMouseUp();
		}

	}

	/// <summary>
	/// Release resolves the drag. The ray comes from the main camera here, unlike the sub camera
	/// used on press. A release over nothing counts as a drop on the held item itself, which puts
	/// it back in its slot.
	/// </summary>
	void ClickMouseUp()
	{
		// The press used the sub camera, so for the same cursor position the two rays can hit
		// different objects.
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

		// Debugging용 Ray 확인
		Debug.DrawRay(ray.origin, ray.direction * 60.0f, Color.green, 5.0f);

		// Also entered when the ray hits something but nothing is held; no case below matches 0,
		// so that path only logs and resets the selection.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity) || _selectedItem != 0)
		{
			// A failed Raycast leaves hit with no transform, which is what this test detects.
			if (hit.transform == null)
				hit = _pressHit;
			Debug.Log(hit.transform.name);

			// Release point in world space; the mix and equip particles are placed here.
			_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

			// 대상물 클릭이 실패할 경우
			if (hit.transform.tag != "OnuleBox")
			{
				switch (_selectedItem)
				{
					case 1: //goggle
						// Back in the slot: saved x, shared tempY, z -25, collider on again so it
						// can be picked, and the normal texture in place of the focus one.
						_uiGoggle.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiGoggle.transform.collider.enabled = true;
						_uiGoggle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/goggle_nor") as Texture2D;
						break;
					case 2: // dagger
						_uiBlade.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiBlade.transform.collider.enabled = true;
						_uiBlade.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/dagger_nor") as Texture2D;
						break;
					// Plant dropped on the bucket and bucket dropped on the plant (case 7) give
					// the same result: both icons hide and UI_Mix1 appears. Cases 4 and 5 pair
					// resin with UI_Mix1 the same way to produce UI_Mix2.
					case 3:
						if (hit.transform.name == "UI_Bucket")
						{
							StartCoroutine(ParticleItemMix());
							_uiBucketInv.renderer.enabled = false;
							_uiBucketInv.collider.enabled = false;
							_uiPlantInv.renderer.enabled = false;
							_uiPlantInv.collider.enabled = false;
							_uiMix1Inv.renderer.enabled = true;
							_uiMix1Inv.collider.enabled = true;
						}
						else
						{
							_uiPlantInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiPlantInv.collider.enabled = true;
							_uiPlantInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/plant_nor") as Texture2D;
						}
						break;
					case 4:
						if (hit.transform.name == "UI_Mix1")
						{
							StartCoroutine(ParticleItemMix());
							_uiMix1Inv.renderer.enabled = false;
							_uiMix1Inv.collider.enabled = false;
							_uiResinInv.renderer.enabled = false;
							_uiResinInv.collider.enabled = false;
							_uiMix2Inv.renderer.enabled = true;
							_uiMix2Inv.collider.enabled = true;
						}
						else
						{
							_uiResinInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiResinInv.collider.enabled = true;
							_uiResinInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/resin_nor") as Texture2D;
						}
						break;
					case 5:
						if (hit.transform.name == "UI_Resin")
						{
							StartCoroutine(ParticleItemMix());
							_uiMix1Inv.renderer.enabled = false;
							_uiMix1Inv.collider.enabled = false;
							_uiResinInv.renderer.enabled = false;
							_uiResinInv.collider.enabled = false;
							_uiMix2Inv.renderer.enabled = true;
							_uiMix2Inv.collider.enabled = true;
						}
						else
						{
							_uiMix1Inv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiMix1Inv.collider.enabled = true;
							_uiMix1Inv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/mixture_nor") as Texture2D;
						}
						break;
					// The finished mixture used on the object named Rock disappears for good and
					// asks OnuleBox for its bucket animation; DontRequireReceiver keeps the call
					// silent if nothing handles it.
					case 6:
						if (hit.transform.name == "Rock")
						{
							_uiMix2Inv.renderer.enabled = false;
							_uiMix2Inv.collider.enabled = false;
							OnuleBox.SendMessage("CallBucketFixAni", SendMessageOptions.DontRequireReceiver);
						}
						else
						{
							_uiMix2Inv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiMix2Inv.collider.enabled = true;
							_uiMix2Inv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/mixture2_nor") as Texture2D;
						}
						break;
					case 7:
						if (hit.transform.name == "UI_Plant")
						{
							StartCoroutine(ParticleItemMix());
							_uiBucketInv.renderer.enabled = false;
							_uiBucketInv.collider.enabled = false;
							_uiPlantInv.renderer.enabled = false;
							_uiPlantInv.collider.enabled = false;
							_uiMix1Inv.renderer.enabled = true;
							_uiMix1Inv.collider.enabled = true;
						}
						else
						{
							_uiBucketInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiBucketInv.collider.enabled = true;
							_uiBucketInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_break_nor") as Texture2D;
						}
						break;
					// The intact bucket given to the object named Taoist Fairy 2 is consumed,
					// hides the static exclamation renderer, clears TaoistFairy.cry and starts
					// that animation on OnuleBox.
					case 8:
						if (hit.transform.name == "Taoist Fairy 2")
						{
							StartCoroutine(ParticleItemEquip());
							_uiBucketFineInv.renderer.enabled = false;
							_uiBucketFineInv.collider.enabled = false;
							Stage10Interaction.Exclamation.renderer.enabled = false;
							TaoistFairy.cry = false;
							OnuleBox.SendMessage("CallToaistFairyAni", SendMessageOptions.DontRequireReceiver);
						}
						else
						{
							_uiBucketFineInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiBucketFineInv.collider.enabled = true;
							_uiBucketFineInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_nor") as Texture2D;
						}
						break;
					case 9:
						// 돌을 때리는 것을 성공한 경우
						if (hit.transform.name == "Stone")
						{
							SoundController.PlaySound(SoundController.StoneCrash);
							_uiHammer.renderer.enabled = false;
							_uiHammer.collider.enabled = false;
							OnuleBox.SendMessage("CallStoneBreakAni", SendMessageOptions.DontRequireReceiver);
						}
						// 돌을 때리는 것을 실패한 경우
						else
						{
							_uiHammer.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
							_uiHammer.collider.enabled = true;
							_uiHammer.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/hammer_nor") as Texture2D;
						}
						break;
				}
			}
			// 대상물 클릭이 성공할 경우
			else if (hit.transform.tag == "OnuleBox")
			{
				// On OnuleBox only goggle and blade are used up: the 3D model is shown and the
				// icon hidden with its collider off, though its position is still reset to the
				// slot. Every other item just returns to its slot.
				switch (_selectedItem)
				{
					case 1: //goggle
						StartCoroutine(ParticleItemEquip());
						_goggle.renderer.enabled = true;
						_uiGoggle.transform.renderer.enabled = false;
						_uiGoggle.transform.collider.enabled = false;
						_uiGoggle.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						break;

					case 2: // dagger
						StartCoroutine(ParticleItemEquip());
						_blade.renderer.enabled = true;
						_uiBlade.transform.renderer.enabled = false;
						_uiBlade.transform.collider.enabled = false;
						_uiBlade.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						// Public static and reset to false in Start, so it reports a blade
						// equipped during the current scene load.
						_equipBlade = true;
						break;

					case 3:
						_uiPlantInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiPlantInv.collider.enabled = true;
						_uiPlantInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/plant_nor") as Texture2D;
						break;
					case 4:
						_uiResinInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiResinInv.collider.enabled = true;
						_uiResinInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/resin_nor") as Texture2D;
						break;
					case 5:
						_uiMix1Inv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiMix1Inv.collider.enabled = true;
						_uiMix1Inv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/mixture_nor") as Texture2D;
						break;
					case 6:
						_uiMix2Inv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiMix2Inv.collider.enabled = true;
						_uiMix2Inv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/mixture2_nor") as Texture2D;
						break;

					case 7:
						_uiBucketInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiBucketInv.collider.enabled = true;
						_uiBucketInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_break_nor") as Texture2D;
						break;
					case 8:
						_uiBucketFineInv.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiBucketFineInv.collider.enabled = true;
						_uiBucketFineInv.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_nor") as Texture2D;
						break;
					case 9:
						_uiHammer.transform.position = new Vector3(_uiItemPos.x, tempY, -25.0f);
						_uiHammer.collider.enabled = true;
						_uiHammer.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/hammer_nor") as Texture2D;
						break;

				}
			}
			// Cleared after every release that ends a drag, so the next drag starts with nothing
			// selected.
			_selectedItem = 0;
		}
	}
	/// <summary>
	/// Runs every frame the button is held. It reuses the ray built on press, so the gate depends
	/// on what lies along that fixed ray, not on where the cursor is now.
	/// </summary>
	void ClickMouse()
	{
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			// The icon follows with an offset: a cursor at world (3.0, 1.0) places it at (2.5,
			// 1.4, -26), one unit off the resting z of -25.
			_screenPos = subCamera.camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

			switch (_selectedItem)
			{
				case 1: //goggle
					_uiGoggle.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 2: // dagger
					_uiBlade.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 3:
					_uiPlantInv.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 4:
					_uiResinInv.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 5:
					_uiMix1Inv.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 6:
					_uiMix2Inv.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 7:
					_uiBucketInv.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 8:
					_uiBucketFineInv.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
				case 9:
					_uiHammer.transform.position = new Vector3(_screenPos.x-0.5f, _screenPos.y+0.4f, -26.0f);
					break;
			}
		}
	}

	/// <summary>
	/// Only the sub camera's ray can pick an icon. The hit is kept in _pressHit for release, and
	/// the icon's slot position is saved before it starts to move.
	/// </summary>
	void ClickMouseDown() //마우스 클릭하기 시작할 때
	{
		// 마우스 클릭 확인
		ray = subCamera.camera.ScreenPointToRay(Input.mousePosition);

		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			_pressHit = hit;
			_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

			if (hit.transform.name == "UI_Goggle")
			{
				_uiItemPos = _uiGoggle.transform.position;
				_selectedItem = 1;
				// With the collider off, the release ray passes through the held icon to whatever
				// lies beneath; release turns it back on unless the item is used up.
				_uiGoggle.transform.collider.enabled = false;
				_uiGoggle.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/goggle_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Blade")
			{
				_uiItemPos = _uiBlade.transform.position;
				_selectedItem = 2;
				_uiBlade.transform.collider.enabled = false;
				_uiBlade.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/dagger_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Plant")
			{
				_uiItemPos = _uiPlantInv.transform.position;
				_selectedItem = 3;
				_uiPlantInv.transform.collider.enabled = false;
				_uiPlantInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/plant_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Resin")
			{
				_uiItemPos = _uiResinInv.transform.position;
				_selectedItem = 4;
				_uiResinInv.transform.collider.enabled = false;
				_uiResinInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/resin_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Mix1")
			{
				_uiItemPos = _uiMix1Inv.transform.position;
				_selectedItem = 5;
				_uiMix1Inv.transform.collider.enabled = false;
				_uiMix1Inv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/mixture_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Mix2")
			{
				_uiItemPos = _uiMix2Inv.transform.position;
				_selectedItem = 6;
				_uiMix2Inv.transform.collider.enabled = false;
				_uiMix2Inv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/mixture2_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Bucket")
			{
				_uiItemPos = _uiBucketInv.transform.position;
				_selectedItem = 7;
				_uiBucketInv.transform.collider.enabled = false;
				_uiBucketInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_break_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_BucketFine")
			{
				_uiItemPos = _uiBucketFineInv.transform.position;
				_selectedItem = 8;
				_uiBucketFineInv.transform.collider.enabled = false;
				_uiBucketFineInv.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/bucket_focus") as Texture2D;
			}
			else if (hit.transform.name == "UI_Hammer")
			{
				_uiItemPos = _uiHammer.transform.position;
				_selectedItem = 9;
				_uiHammer.transform.collider.enabled = false;
				_uiHammer.transform.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Item/hammer_focus") as Texture2D;
			}
			else
				_selectedItem = 0;
		}
	}

	/// <summary>
	/// Started inside ClickMouseUp before _selectedItem is reset; a coroutine runs up to its first
	/// yield at once, so the sound choice still sees the dropped item: 2 gets the dagger sound, all
	/// others the generic one.
	/// </summary>
	IEnumerator ParticleItemEquip()
	{
		if (_selectedItem != 2)
		{
			// 황금 아이템 획득 소리
			SoundController.PlaySound(SoundController.Equip1);
		}
		else if(_selectedItem == 2)
		{
			// 단검 아이템 획득 소리
			SoundController.PlaySound(SoundController.DaggerEquip);
		}

		// ITEM GOT 파티클
		_particleItemEquip.transform.position = new Vector3(_screenPos.x, _screenPos.y, _particleItemEquip.transform.position.z);
		// Emits for 0.5 s at the release point, keeping the emitter's own z.
		_particleItemEquip.particleEmitter.emit = true;
		yield return new WaitForSeconds(0.5f);
		_particleItemEquip.particleEmitter.emit = false;
	}

	/// <summary>
	/// Plays the mix sound, then at the release point runs the mix emitter 0.2 lower and shows
	/// _particleMix, both at the emitter's z, for 0.5 s.
	/// </summary>
	IEnumerator ParticleItemMix()
	{
		SoundController.PlaySound(SoundController.ItemMix);

		// 아이템 섞기 파티클
		_particleItemMix.transform.position = new Vector3(_screenPos.x, _screenPos.y - 0.2f, _particleItemMix.transform.position.z);
		_particleItemMix.particleEmitter.emit = true;
		_particleMix.SetActive(true);
		_particleMix.transform.position = new Vector3(_screenPos.x, _screenPos.y, _particleItemMix.transform.position.z);
		yield return new WaitForSeconds(0.5f);
		_particleItemMix.particleEmitter.emit = false;
		_particleMix.SetActive(false);
	}

	/// <summary>
	/// Like ParticleItemEquip, but at a caller-given position one unit lower in z, and with no
	/// sound.
	/// </summary>
	IEnumerator ParticleItemPut(float x, float y, float z)
	{
		// ITEM GOT 파티클
		_particleItemEquip.transform.position = new Vector3(x, y, z-1.0f);
		_particleItemEquip.particleEmitter.emit = true;
		yield return new WaitForSeconds(0.5f);
		_particleItemEquip.particleEmitter.emit = false;
	}	
}
