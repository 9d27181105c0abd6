/*
 * Runs a drag-and-drop matching game in which six weather icons must each be dropped on their own
 * slot. Update works only while the static _wordGameStart is true and sends the press, hold and
 * release of the left mouse button to MouseClickDown, MouseClick and MouseClickUp. These methods
 * share the ray, hit, _selectedIcon and _iconPos fields: the press picks an icon and remembers
 * where it was, holding drags it, and releasing either locks it in place, flashes the slot's word
 * as wrong, or puts it back. ShowObject and HideObject turn the whole board on and off after a
 * one-second delay. After the sixth correct drop, HideObject starts TextEventOn on OnuleBox.
 */
using UnityEngine;
using System.Collections;

public class WeatherWordGame : MonoBehaviour {
	public GameObject Icon_Cloudy;
	public GameObject Icon_Windy;				
	public GameObject Icon_Rainy;
	public GameObject Icon_Sunny;
	public GameObject Icon_Foggy;
	public GameObject Icon_Snowing;
	public GameObject Text_Cloudy;				
	public GameObject Text_Windy;
	public GameObject Text_Rainy;
	public GameObject Text_Sunny;
	public GameObject Text_Foggy;
	public GameObject Text_Snowing;

	public GameObject BG;
	public GameObject AlphaBlackBG;
	
	private GameObject _slotCloud;
	private GameObject _slotFog;
	private GameObject _slotRain;
	private GameObject _slotSnow;
	private GameObject _slotSun;
	private GameObject _slotWind;
	private GameObject _onuleBox;
	/// <summary>
	/// Gate for all mouse handling; Start clears it and HideObject clears it again at the end.
	/// </summary>
	public static bool _wordGameStart;

	/// <summary>
	/// Shared across handlers: MouseClickDown sets the ray, MouseClick reuses it, and WrongSelect
	/// reads the hit that MouseClickUp left behind.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	
	private Vector3 _screenPos;
	/// <summary>
	/// Position the picked icon had before dragging, used to send it back after a wrong or missed
	/// drop.
	/// </summary>
	private Vector3 _iconPos;
	
	// 0 Click Nothing, 1 Cloudy, 2 = Fog, 3 = Rain, 4 = Snow, 5 = Sun, 6 = Wind
	private int _selectedIcon;
	/// <summary>
	/// Number of icons locked onto their correct slots; reaching 6 ends the game.
	/// </summary>
	private int _correctCnt;

	// Use this for initialization
	void Start () {
		// Every icon starts with its normal texture, and a correct drop later swaps it for the
		// focus texture.
		Icon_Cloudy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
		Icon_Windy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
		Icon_Rainy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
		Icon_Sunny.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
		Icon_Foggy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_nor") as Texture2D;
		Icon_Snowing.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
		
		_slotCloud = GameObject.Find("WeatherSlot_Cloud");
		_slotFog = GameObject.Find("WeatherSlot_Fog");
		_slotRain = GameObject.Find("WeatherSlot_Rain");
		_slotSnow = GameObject.Find("WeatherSlot_Snow");
		_slotSun = GameObject.Find("WeatherSlot_Sun");
		_slotWind = GameObject.Find("WeatherSlot_Wind");
		_onuleBox = GameObject.Find("OnuleBox");
		_selectedIcon = 0;
		_correctCnt = 0;
		// All game state is reset here, so the board starts with nothing picked and no matches.
		_wordGameStart = false;
	}
	
	// Update is called once per frame
	void Update() {
		if(_wordGameStart) {
			// All three checks run in the same frame, in this order, so on the press frame
			// MouseClick runs before MouseClickDown has picked an icon.
			if( Input.GetMouseButton(0)) {
				MouseClick();
			}
			if( Input.GetMouseButtonDown(0)) {
				MouseClickDown();
			}
			if( Input.GetMouseButtonUp(0)) {
				MouseClickUp();
			}
		}
	}

	/// <summary>
	/// Decides what a release means by raycasting from the main camera and checking which slot, if
	/// any, lies under the pointer.
	/// </summary>
	void MouseClickUp() {
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		
		// If the ray hits nothing, nothing below runs: _selectedIcon keeps its value, and the icon
		// stays where it was dragged with its collider still off.
		if( Physics.Raycast(ray,out hit,Mathf.Infinity)) {
			_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));

			// Each slot accepts exactly one code. A matching code locks the icon in place, and any
			// other nonzero code goes to WrongSelect. Code 0 matches no case and does nothing.
			if(hit.transform.name == "WeatherSlot_Cloud") {
				switch(_selectedIcon) {
				// Disabling both the icon collider and the slot collider stops this pair from
				// being picked or matched again, so each slot adds to _correctCnt once.
				case 1 :
					SoundController.PlaySound(SoundController.Correct);
					Icon_Cloudy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_focus") as Texture2D;
					Icon_Cloudy.collider.enabled = false;
					// Snaps the icon to a fixed spot on the board at z -31.1, whatever point it
					// was dropped at.
					Icon_Cloudy.transform.position = new Vector3(-3.115f,-0.222f,-31.1f);
					_slotCloud.collider.enabled = false;
					// The word sheet has three rows: offset 0 is normal, -1/3 is the wrong flash,
					// and -2/3 marks the word as solved.
					Text_Cloudy.renderer.material.mainTextureOffset = new Vector2(0,-0.6666666f);
					_correctCnt++;				
					break;				
				// The dragged icon's own handle is passed in, so WrongSelect can put it back at
				// _iconPos.
				case 2 :
					StartCoroutine(WrongSelect(Icon_Foggy));
					break;				
				case 3 :
					StartCoroutine(WrongSelect(Icon_Rainy));
					break;				
				case 4 :
					StartCoroutine(WrongSelect(Icon_Snowing));
					break;				
				case 5 :
					StartCoroutine(WrongSelect(Icon_Sunny));
					break;				
				case 6 :
					StartCoroutine(WrongSelect(Icon_Windy));
					break;				
				}
			}

			else if(hit.transform.name == "WeatherSlot_Fog") {
				switch(_selectedIcon) {
				case 1 :
					StartCoroutine(WrongSelect(Icon_Cloudy));
					break;				
				case 2 :
					SoundController.PlaySound(SoundController.Correct);
					Icon_Foggy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_focus") as Texture2D;
					Icon_Foggy.collider.enabled = false;
					Icon_Foggy.transform.position = new Vector3(-0.983f,-1.193f,-31.1f);
					_slotFog.collider.enabled = false;
					Text_Foggy.renderer.material.mainTextureOffset = new Vector2(0,-0.6666666f);
					_correctCnt++;				
					break;				
				case 3 :
					StartCoroutine(WrongSelect(Icon_Rainy));
					break;				
				case 4 :
					StartCoroutine(WrongSelect(Icon_Snowing));
					break;				
				case 5 :
					StartCoroutine(WrongSelect(Icon_Sunny));
					break;				
				case 6 :
					StartCoroutine(WrongSelect(Icon_Windy));
					break;				
				}
			}

			else if(hit.transform.name == "WeatherSlot_Rain") {
				switch(_selectedIcon) {
				case 1 :
					StartCoroutine(WrongSelect(Icon_Cloudy));
					break;				
				case 2 :
					StartCoroutine(WrongSelect(Icon_Foggy));
					break;				
				case 3 :
					SoundController.PlaySound(SoundController.Correct);
					Icon_Rainy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_focus") as Texture2D;
					Icon_Rainy.collider.enabled = false;
					Icon_Rainy.transform.position = new Vector3(1.1738f,-0.2169f,-31.1f);
					_slotRain.collider.enabled = false;
					Text_Rainy.renderer.material.mainTextureOffset = new Vector2(0,-0.6666666f);
					_correctCnt++;				
					break;				
				case 4 :
					StartCoroutine(WrongSelect(Icon_Snowing));
					break;				
				case 5 :
					StartCoroutine(WrongSelect(Icon_Sunny));
					break;				
				case 6 :
					StartCoroutine(WrongSelect(Icon_Windy));
					break;				
				}
			}

			else if(hit.transform.name == "WeatherSlot_Snow") {
				switch(_selectedIcon) {
				case 1 :
					StartCoroutine(WrongSelect(Icon_Cloudy));
					break;				
				case 2 :
					StartCoroutine(WrongSelect(Icon_Foggy));
					break;				
				case 3 :
					StartCoroutine(WrongSelect(Icon_Rainy));
					break;				
				case 4 :
					SoundController.PlaySound(SoundController.Correct);
					Icon_Snowing.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_focus") as Texture2D;
					Icon_Snowing.collider.enabled = false;
					Icon_Snowing.transform.position = new Vector3(1.146733f,-1.178f,-31.1f);
					_slotSnow.collider.enabled = false;
					Text_Snowing.renderer.material.mainTextureOffset = new Vector2(0,-0.6666666f);
					_correctCnt++;				
					break;				
				case 5 :
					StartCoroutine(WrongSelect(Icon_Sunny));
					break;				
				case 6 :
					StartCoroutine(WrongSelect(Icon_Windy));
					break;				
				}
			}

			else if(hit.transform.name == "WeatherSlot_Sun") {
				switch(_selectedIcon) {
				case 1 :
					StartCoroutine(WrongSelect(Icon_Cloudy));
					break;				
				case 2 :
					StartCoroutine(WrongSelect(Icon_Foggy));
					break;				
				case 3 :
					StartCoroutine(WrongSelect(Icon_Rainy));
					break;				
				case 4 :
					StartCoroutine(WrongSelect(Icon_Snowing));
					break;				
				case 5 :
					SoundController.PlaySound(SoundController.Correct);
					Icon_Sunny.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_focus") as Texture2D;
					Icon_Sunny.collider.enabled = false;
					Icon_Sunny.transform.position = new Vector3(-3.123f,-1.193f,-31.1f);
					_slotSun.collider.enabled = false;
					Text_Sunny.renderer.material.mainTextureOffset = new Vector2(0,-0.6666666f);
					_correctCnt++;				
					break;				
				case 6 :
					StartCoroutine(WrongSelect(Icon_Windy));
					break;				
				}
			}

			else if(hit.transform.name == "WeatherSlot_Wind") {
				switch(_selectedIcon) {
				case 1 :
					StartCoroutine(WrongSelect(Icon_Cloudy));
					break;				
				case 2 :
					StartCoroutine(WrongSelect(Icon_Foggy));
					break;				
				case 3 :
					StartCoroutine(WrongSelect(Icon_Rainy));
					break;				
				case 4 :
					StartCoroutine(WrongSelect(Icon_Snowing));
					break;				
				case 5 :
					StartCoroutine(WrongSelect(Icon_Sunny));
					break;				
				case 6 :
					SoundController.PlaySound(SoundController.Correct);
					Icon_Windy.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_focus") as Texture2D;
					Icon_Windy.collider.enabled = false;
					Icon_Windy.transform.position = new Vector3(-0.983f,-0.219f,-31.1f);
					_slotWind.collider.enabled = false;
					Text_Windy.renderer.material.mainTextureOffset = new Vector2(0,-0.6666666f);
					_correctCnt++;				
					break;				
				}
			}
			else {
				// The release landed on something that is not a slot, so the icon goes back where
				// it was picked and can be grabbed again.
				switch(_selectedIcon) {
				case 1:
					Icon_Cloudy.collider.enabled = true;
					Icon_Cloudy.transform.position = _iconPos;
					break;
				case 2:
					Icon_Foggy.collider.enabled = true;
					Icon_Foggy.transform.position = _iconPos;
					break;
				case 3:
					Icon_Rainy.collider.enabled = true;
					Icon_Rainy.transform.position = _iconPos;
					break;
				case 4:
					Icon_Snowing.collider.enabled = true;
					Icon_Snowing.transform.position = _iconPos;
					break;
				case 5:
					Icon_Sunny.collider.enabled = true;
					Icon_Sunny.transform.position = _iconPos;
					break;
				case 6:
					Icon_Windy.collider.enabled = true;
					Icon_Windy.transform.position = _iconPos;
					break;
				}
			}

			// Checked after every release that hit something, so the sixth correct drop triggers
			// the hide at once.
			if(_correctCnt == 6) {
				HideWordGameObj();
			}

			// Clears the selection only when the release hit something, so the next drag needs a
			// fresh pick.
			_selectedIcon = 0;
		}
	}
	
	/// <summary>
	/// Drags the picked icon each frame the button is held. It reuses the ray from the press
	/// instead of casting a new one, so it only tests that the press ray still hits a collider.
	/// </summary>
	void MouseClick() {
		if( Physics.Raycast(ray,out hit,Mathf.Infinity)) {
			// The pointer is converted through the sub camera, the same camera that picked the
			// icon.
			_screenPos = StageManager.subCamera.camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
			switch(_selectedIcon) {
			case 1:
			{
				// For a pointer at world (1.0, 2.0) the icon goes to (0.5, 2.3, -32): it sits up
				// and left of the pointer and in front of the board at z -32.
				Icon_Cloudy.transform.position = new Vector3(_screenPos.x - 0.5f ,_screenPos.y + 0.3f ,-32f);
			}
				break;
			case 2:
			{
				Icon_Foggy.transform.position = new Vector3(_screenPos.x - 0.5f ,_screenPos.y + 0.3f ,-32f);
			} 
				break;
			case 3:
			{
				Icon_Rainy.transform.position = new Vector3(_screenPos.x - 0.5f ,_screenPos.y + 0.3f ,-32f);
			}
				break;
			case 4:
			{
				Icon_Snowing.transform.position = new Vector3(_screenPos.x - 0.5f ,_screenPos.y + 0.3f ,-32f);
			}
				break;
			case 5:
			{
				Icon_Sunny.transform.position = new Vector3(_screenPos.x - 0.5f ,_screenPos.y + 0.3f ,-32f);
			}
				break;
			case 6:
			{
				Icon_Windy.transform.position = new Vector3(_screenPos.x - 0.5f ,_screenPos.y + 0.3f ,-32f);
			}
				break;
			}
		}
	}
	
	/// <summary>
	/// Picks an icon by the name of the object under a sub-camera ray and stores its code and start
	/// position for the other handlers.
	/// </summary>
	void MouseClickDown() {
		ray = StageManager.subCamera.camera.ScreenPointToRay(Input.mousePosition);
		
		if( Physics.Raycast(ray,out hit,Mathf.Infinity)) {
			_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
			if(hit.transform.name == "UI_Weather_Icon_Cloudy") {
				_iconPos = Icon_Cloudy.transform.position;
				_selectedIcon = 1;
				// The icon's collider is turned off while it is dragged, so the release ray passes
				// through it to the slot below.
				Icon_Cloudy.collider.enabled = false;
			}
			else if(hit.transform.name == "UI_Weather_Icon_Foggy") {
				_iconPos = Icon_Foggy.transform.position;
				_selectedIcon = 2;
				Icon_Foggy.collider.enabled = false;
			}
			else if(hit.transform.name == "UI_Weather_Icon_Rainy") {
				_iconPos = Icon_Rainy.transform.position;
				_selectedIcon = 3;
				Icon_Rainy.collider.enabled = false;
			}
			else if(hit.transform.name == "UI_Weather_Icon_Snowing") {
				_iconPos = Icon_Snowing.transform.position;
				_selectedIcon = 4;
				Icon_Snowing.collider.enabled = false;
			}
			else if(hit.transform.name == "UI_Weather_Icon_Sunny") {
				_iconPos = Icon_Sunny.transform.position;
				_selectedIcon = 5;
				Icon_Sunny.collider.enabled = false;
			}
			else if(hit.transform.name == "UI_Weather_Icon_Windy") {
				_iconPos = Icon_Windy.transform.position;
				_selectedIcon = 6;
				Icon_Windy.collider.enabled = false;
			}
			else {
				// Pressing on anything that is not an icon clears the selection; a press that hits
				// nothing leaves it unchanged.
				_selectedIcon = 0;
			}
		}
	}

	/// <summary>
	/// Reacts to a wrong drop on the slot named in the shared hit. The part before the first yield
	/// runs inside StartCoroutine, so hit is read before any later click can change it.
	/// </summary>
	IEnumerator WrongSelect(GameObject icon) {
		SoundController.PlaySound(SoundController.Wrong);
		if(hit.transform.name == "WeatherSlot_Cloud") {
			Text_Cloudy.animation.Play("WrongWord");
			// Shows the wrong-word row for 0.5 s, then goes back to the normal row at offset 0.
			Text_Cloudy.renderer.material.mainTextureOffset = new Vector2(0,-0.3333333f);
			// Sends the icon back to its start spot and turns its collider on again, so it can be
			// retried at once.
			icon.transform.position = _iconPos;
			icon.collider.enabled = true;
			yield return new WaitForSeconds(0.5f);
			Text_Cloudy.renderer.material.mainTextureOffset = new Vector2(0,0);
		}
		else if(hit.transform.name == "WeatherSlot_Fog") {
			Text_Foggy.animation.Play("WrongWord");
			Text_Foggy.renderer.material.mainTextureOffset = new Vector2(0,-0.3333333f);
			icon.transform.position = _iconPos;
			icon.collider.enabled = true;
			yield return new WaitForSeconds(0.5f);
			Text_Foggy.renderer.material.mainTextureOffset = new Vector2(0,0);
		}
		else if(hit.transform.name == "WeatherSlot_Rain") {
			Text_Rainy.animation.Play("WrongWord");
			Text_Rainy.renderer.material.mainTextureOffset = new Vector2(0,-0.3333333f);
			icon.transform.position = _iconPos;
			icon.collider.enabled = true;
			yield return new WaitForSeconds(0.5f);
			Text_Rainy.renderer.material.mainTextureOffset = new Vector2(0,0);
		}
		else if(hit.transform.name == "WeatherSlot_Snow") {
			Text_Snowing.animation.Play("WrongWord");
			Text_Snowing.renderer.material.mainTextureOffset = new Vector2(0,-0.3333333f);
			icon.transform.position = _iconPos;
			icon.collider.enabled = true;
			yield return new WaitForSeconds(0.5f);
			Text_Snowing.renderer.material.mainTextureOffset = new Vector2(0,0);
		}
		else if(hit.transform.name == "WeatherSlot_Sun") {
			Text_Sunny.animation.Play("WrongWord");
			Text_Sunny.renderer.material.mainTextureOffset = new Vector2(0,-0.3333333f);
			icon.transform.position = _iconPos;
			icon.collider.enabled = true;
			yield return new WaitForSeconds(0.5f);
			Text_Sunny.renderer.material.mainTextureOffset = new Vector2(0,0);
		}
		else if(hit.transform.name == "WeatherSlot_Wind") {
			Text_Windy.animation.Play("WrongWord");
			Text_Windy.renderer.material.mainTextureOffset = new Vector2(0,-0.3333333f);
			icon.transform.position = _iconPos;
			icon.collider.enabled = true;
			yield return new WaitForSeconds(0.5f);
			Text_Windy.renderer.material.mainTextureOffset = new Vector2(0,0);
		}
	}

	/// <summary>
	/// Entry point for showing the board; the one-second delay lives in ShowObject.
	/// </summary>
	void ShowWordGameObj() {
		StartCoroutine(ShowObject());
	}

	/// <summary>
	/// Makes every board object visible and clickable. It does not set _wordGameStart, so input
	/// stays off until that flag is set.
	/// </summary>
	IEnumerator ShowObject() {
		yield return new WaitForSeconds(1.0f);

		BG.renderer.enabled = true;
		AlphaBlackBG.renderer.enabled = true;
		AlphaBlackBG.collider.enabled = true;
		
		Icon_Cloudy.renderer.enabled = true;
		Icon_Cloudy.collider.enabled = true;
		Icon_Foggy.renderer.enabled = true;
		Icon_Foggy.collider.enabled = true;
		Icon_Rainy.renderer.enabled = true;
		Icon_Rainy.collider.enabled = true;
		Icon_Snowing.renderer.enabled = true;
		Icon_Snowing.collider.enabled = true;
		Icon_Sunny.renderer.enabled = true;
		Icon_Sunny.collider.enabled = true;
		Icon_Windy.renderer.enabled = true;
		Icon_Windy.collider.enabled = true;
		Text_Cloudy.renderer.enabled = true;
		Text_Foggy.renderer.enabled = true;
		Text_Rainy.renderer.enabled = true;
		Text_Snowing.renderer.enabled = true;
		Text_Sunny.renderer.enabled = true;
		Text_Windy.renderer.enabled = true;

		// The slot colliders are turned on only here, so drops can land on them once the board is
		// shown.
		_slotCloud.collider.enabled = true;
		_slotFog.collider.enabled = true;
		_slotRain.collider.enabled = true;
		_slotSnow.collider.enabled = true;
		_slotSun.collider.enabled = true;
		_slotWind.collider.enabled = true;
	}

	/// <summary>
	/// The completion sound plays at once, and the board hides one second later.
	/// </summary>
	void HideWordGameObj() {
		StartCoroutine(HideObject());
		SoundController.PlaySound(SoundController.MiniGameComplete);
	}
	
	/// <summary>
	/// Hides and disables everything ShowObject turned on, then stops input and hands control back
	/// to the dialogue.
	/// </summary>
	IEnumerator HideObject() {
		yield return new WaitForSeconds(1.0f);
		
		BG.renderer.enabled = false;
		AlphaBlackBG.renderer.enabled = false;
		AlphaBlackBG.collider.enabled = false;
		
		Icon_Cloudy.renderer.enabled = false;
		Icon_Cloudy.collider.enabled = false;
		Icon_Foggy.renderer.enabled = false;
		Icon_Foggy.collider.enabled = false;
		Icon_Rainy.renderer.enabled = false;
		Icon_Rainy.collider.enabled = false;
		Icon_Snowing.renderer.enabled = false;
		Icon_Snowing.collider.enabled = false;
		Icon_Sunny.renderer.enabled = false;
		Icon_Sunny.collider.enabled = false;
		Icon_Windy.renderer.enabled = false;
		Icon_Windy.collider.enabled = false;
		Text_Cloudy.renderer.enabled = false;
		Text_Foggy.renderer.enabled = false;
		Text_Rainy.renderer.enabled = false;
		Text_Snowing.renderer.enabled = false;
		Text_Sunny.renderer.enabled = false;
		Text_Windy.renderer.enabled = false;
		
		_slotCloud.collider.enabled = false;
		_slotFog.collider.enabled = false;
		_slotRain.collider.enabled = false;
		_slotSnow.collider.enabled = false;
		_slotSun.collider.enabled = false;
		_slotWind.collider.enabled = false;
		_wordGameStart = false;
		// RequireReceiver makes Unity log an error if nothing on OnuleBox handles TextEventOn.
		_onuleBox.SendMessage("TextEventOn",SendMessageOptions.RequireReceiver);
		// Sets Stage12_1Interaction's dialogue step to 1 after the completed game.
		Stage12_1Interaction.textState = 1;
	}
}
