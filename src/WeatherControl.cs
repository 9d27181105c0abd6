/*
 * Runs a drag-and-drop weather picker. Start sets the panel and icon textures for the current
 * stage, and in stage 11 it also finds the rain and snow particle objects. Update reads the
 * pointer only in stage 11. A press selects an icon by the name of the collider hit and saves its
 * spot, each held frame moves that icon with the pointer, and the release either applies the
 * icon's weather if it lands on the main panel or puts the icon back. The three handlers pass
 * their state through the shared ray, hit, selection number and saved position fields, so they
 * rely on running in press, hold, release order.
 */
using UnityEngine;

public class WeatherControl : MonoBehaviour {
    
    /// <summary>
    /// Large panel whose texture shows the current weather. Start sets it for stages 1 to 9, and
    /// each drop on the panel in ClickMouseUp replaces it.
    /// </summary>
    public GameObject MainWeather;
    
    /// <summary>
    /// Acts as the sixth draggable icon. A hit on an object named "UI_Weather_Icon_Sub6" selects it
    /// as number 6, and after any drop on the panel it shows a cloud texture, focused or normal.
    /// </summary>
    public GameObject MainIcon;
    /// <summary>
    /// SubIcon1 to SubIcon5 match selection numbers 1 to 5. After a drop they show fog, rain, snow,
    /// sun and wind in that order.
    /// </summary>
    public GameObject SubIcon1;
    public GameObject SubIcon2;
    public GameObject SubIcon3;
    public GameObject SubIcon4;
    public GameObject SubIcon5;
     
    /// <summary>
    /// Assigned only in Start when the stage is 11. ClickMouseUp switches their emitters on and
    /// off, and Update calls it only in that same stage, so both are looked up before any handler
    /// uses them.
    /// </summary>
    GameObject _rain;
    GameObject SnowParticle;
    
    /// <summary>
    /// Shared across the handlers. The ray built at press time is reused by ClickMouse on every
    /// held frame, and every raycast overwrites hit.
    /// </summary>
    Ray ray;
    RaycastHit hit;
    
    Vector3 _screenPos;
    /// <summary>
    /// Position of the selected icon at the moment of the press. ClickMouseUp uses its x and y to
    /// seat the icon after a drop on the panel or to put it back after any other release.
    /// </summary>
    Vector3 _uiIconPos;
    
    float tempYpos;
    /// <summary>
    /// 0 means nothing is selected, 1 to 5 mean SubIcon1 to SubIcon5, and 6 means MainIcon. It is
    /// set on press and cleared on every release.
    /// </summary>
    int _selectedWeather = 0;
    
    /// <summary>
    /// Static, so every instance shares it and the last Start to run decides its value. It builds
    /// the press ray and turns the pointer into drag positions, while the release ray comes from
    /// Camera.main.
    /// </summary>
    public static GameObject subCamera;
    
	// Use this for initialization
	void Start () {
        // GameObject.Find returns null when no active object has this name. In that case the first
        // press in stage 11 throws when ClickMouseDown reads subCamera.camera.
        subCamera = GameObject.Find("Camera");
        tempYpos = MainIcon.transform.position.y;
        // Only stage 11 finds the objects named "Rain" and "SnowParticle" and sets their textures.
        // These are the emitters that ClickMouseUp later turns on and off.
        if(StageManager.StageInfo==11)
        {
            _rain = GameObject.Find("Rain");
            _rain.renderer.material.mainTexture = Resources.Load("Texture/UI/156_Rain") as Texture2D;
            SnowParticle = GameObject.Find("SnowParticle");
            SnowParticle.renderer.material.mainTexture = Resources.Load("Texture/Stage12/snow_01") as Texture2D;
        }

        // Stages 1 to 9 show the stage's starting weather on the panel and as the focused
        // MainIcon, and they give the cloud texture to the sub icon that normally holds that
        // weather in ClickMouseUp. For example, stage 6 shows rain on the panel and on MainIcon
        // and puts cloud on SubIcon2, the rain slot. Any other stage value leaves the textures set
        // in the inspector.
        switch(StageManager.StageInfo)
        {
        case 1:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_wind_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_focus") as Texture2D;
            SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 2:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_wind_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_focus") as Texture2D;
            SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 3:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_sun_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_focus") as Texture2D;
            SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 4:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_sun_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_focus") as Texture2D;
            SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 5:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_sun_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_focus") as Texture2D;
            SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 6:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_rain_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_focus") as Texture2D;
            SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 7:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_fog_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_focus") as Texture2D;
            SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 8:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_fog_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_focus") as Texture2D;
            SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        case 9:
            MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_snow_367x174") as Texture2D;
            MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_focus") as Texture2D;
            SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
            break;
        // Stages 10 to 12 change no textures, so stage 11, the only stage that takes input, starts
        // with the inspector textures until its first drop.
        case 10:
            break;
        case 11:
            break;
        case 12:
            break;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Input is handled only in stage 11, the same stage in which Start fills in _rain and
        // SnowParticle.
        if(StageManager.StageInfo==11)
        {
            // All three checks run in one frame in this order. On the press frame GetMouseButton
            // is true as well, so ClickMouse runs right after ClickMouseDown. On the release frame
            // only ClickMouseUp runs.
            if(Input.GetMouseButtonDown(0)){ ClickMouseDown();} // 기본
            if(Input.GetMouseButton(0)) { ClickMouse();} // 터치 중
            if (Input.GetMouseButtonUp(0)) { ClickMouseUp(); } // 떼었을 때
        }
	}
    /// <summary>
    /// Starts a drag: it casts from subCamera through the pointer and, if the collider hit has one
    /// of the icon names below, saves that icon's position and selection number.
    /// </summary>
    void ClickMouseDown() {
       
        // Stored in the field so that ClickMouse can repeat this same ray on every held frame.
        ray = subCamera.camera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            _screenPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            // Matching is by object name only. A hit on any other name, such as the panel, leaves
            // _selectedWeather at 0, its value since the last release, so nothing is dragged.
            switch (hit.transform.name)
            {
                case "UI_Weather_Icon_Sub1":
                    // Saved before the icon moves, so that the release can put it back here or
                    // seat it here.
                    _uiIconPos = SubIcon1.transform.position;
                    _selectedWeather = 1;
                    SubIcon1.collider.enabled = false;
                    break;
                case "UI_Weather_Icon_Sub2":
                    _uiIconPos = SubIcon2.transform.position;
                    _selectedWeather = 2;
                    SubIcon2.collider.enabled = false;
                    break;
                case "UI_Weather_Icon_Sub3":
                    _uiIconPos = SubIcon3.transform.position;
                    _selectedWeather = 3;
                    SubIcon3.collider.enabled = false;
                    break;
                case "UI_Weather_Icon_Sub4":
                    _uiIconPos = SubIcon4.transform.position;
                    _selectedWeather = 4;
                    SubIcon4.collider.enabled = false;
                    break;
                case "UI_Weather_Icon_Sub5":
                    _uiIconPos = SubIcon5.transform.position;
                    _selectedWeather = 5;
                    SubIcon5.collider.enabled = false;
                    break;
                case "UI_Weather_Icon_Sub6":
                    _uiIconPos = MainIcon.transform.position;
                    _selectedWeather = 6;
                    // The dragged icon's collider is turned off so the drop ray in ClickMouseUp
                    // passes through the icon and can hit the panel under it. Every path through
                    // ClickMouseUp turns it back on.
                    MainIcon.collider.enabled = false;
                    break;

            }
        }
	}
    /// <summary>
    /// Runs on every held frame and moves the selected icon so that it follows the pointer.
    /// </summary>
    void ClickMouse() {
        // Repeats the ray saved at press time rather than building one from the current pointer.
        // The icon moves on a frame only if that ray still hits some collider, and the icon's own
        // collider is off by then.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            // The pointer is turned into world space with subCamera at depth 0, and only the x and
            // y of the result are used below.
            _screenPos = subCamera.camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            // Selection 0 matches no case, so a press that missed every icon moves nothing.
            switch (_selectedWeather)
            {
                case 1:
                    // The icon sits up and to the left of the pointer at a fixed z of -26, unlike
                    // the resting depths of -25.2 and -25.3. For example, a pointer at world (1.0,
                    // 2.0) places the icon at (0.75, 2.25, -26).
                    SubIcon1.transform.position = new Vector3(_screenPos.x - 0.25f, _screenPos.y + 0.25f,-26);
                    break;
                case 2:
                    SubIcon2.transform.position = new Vector3(_screenPos.x - 0.25f, _screenPos.y + 0.25f,-26);
                    break;
                case 3:
                    SubIcon3.transform.position = new Vector3(_screenPos.x - 0.25f, _screenPos.y + 0.25f,-26);
                    break;
                case 4:
                    SubIcon4.transform.position = new Vector3(_screenPos.x - 0.25f, _screenPos.y + 0.25f,-26);
                    break;
                case 5:
                    SubIcon5.transform.position = new Vector3(_screenPos.x - 0.25f, _screenPos.y + 0.25f,-26);
                    break;
                case 6:
                    MainIcon.transform.position = new Vector3(_screenPos.x - 0.25f, _screenPos.y + 0.25f, -26);
                    break;
            }
        }
	}
    /// <summary>
    /// A release ends the drag. The result depends on whether the object under the pointer is the
    /// main weather panel; a release over nothing puts the icon back as a drop anywhere else does.
    /// </summary>
    void ClickMouseUp() {
        // The release ray is built from Camera.main, not from subCamera as the press ray was.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // With an icon selected, this block runs even when the ray misses, so the icon can still
        // be put back. With nothing selected and a hit, it runs but no case below matches, so
        // nothing changes.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity) || _selectedWeather != 0)
        {
            _screenPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            // When Physics.Raycast misses, hit is left with no transform. The null check sends
            // that case to the put-back branch instead of reading a name.
            if (hit.transform != null && hit.transform.name == "UI_Weather_Main")
            {
                // A drop on the panel: each case seats its icon at its saved x and y, sets that
                // icon's weather on the panel, particles and sound, and resets the other five
                // icons.
                switch (_selectedWeather)
                {
                    case 1:
                        // The chosen icon goes to z -25.3 with scale 0.6 and its focus texture.
                        // Every other icon gets z -25.2, scale 0.5 and its normal texture, which
                        // sets the chosen one apart.
                        SubIcon1.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.3f);
                        SubIcon1.collider.enabled = true;
                        SubIcon1.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_focus") as Texture2D;
                        SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
                        SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
                        SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
                        SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
                        MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
                        SubIcon2.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon3.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon4.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon5.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        MainIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon2.transform.position = new Vector3(SubIcon2.transform.position.x, SubIcon2.transform.position.y, -25.2f);
                        SubIcon3.transform.position = new Vector3(SubIcon3.transform.position.x, SubIcon3.transform.position.y, -25.2f);
                        SubIcon4.transform.position = new Vector3(SubIcon4.transform.position.x, SubIcon4.transform.position.y, -25.2f);
                        SubIcon5.transform.position = new Vector3(SubIcon5.transform.position.x, SubIcon5.transform.position.y, -25.2f);
                        MainIcon.transform.position = new Vector3(MainIcon.transform.position.x, MainIcon.transform.position.y, -25.2f);
                        // The panel shows fog and both emitters stop, because fog uses neither
                        // particle effect.
                        MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_fog_367x174") as Texture2D;
                        SnowParticle.particleEmitter.emit = false;
                        _rain.particleEmitter.emit = false;
                        // Each weather plays its own voice clip through SoundController once the
                        // drop is applied.
                        SoundController.PlaySound(VoiceSource.weather_foggy);
                        break;
                    // The rain icon: the steps match case 1 except that the rain emitter is
                    // switched on.
                    case 2:
                        SubIcon2.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.3f);
                        SubIcon2.collider.enabled = true;
                        SubIcon2.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_focus") as Texture2D;
                        SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_nor") as Texture2D;
                        SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
                        SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
                        SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
                        MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
                        SubIcon1.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon3.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon4.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon5.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        MainIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon1.transform.position = new Vector3(SubIcon1.transform.position.x, SubIcon1.transform.position.y, -25.2f);
                        SubIcon3.transform.position = new Vector3(SubIcon3.transform.position.x, SubIcon3.transform.position.y, -25.2f);
                        SubIcon4.transform.position = new Vector3(SubIcon4.transform.position.x, SubIcon4.transform.position.y, -25.2f);
                        SubIcon5.transform.position = new Vector3(SubIcon5.transform.position.x, SubIcon5.transform.position.y, -25.2f);
                        MainIcon.transform.position = new Vector3(MainIcon.transform.position.x, MainIcon.transform.position.y, -25.2f);
                        MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_rain_367x174") as Texture2D;
                        SnowParticle.particleEmitter.emit = false;
                        // Rain is the only case that turns the rain emitter on, and it also stops
                        // snow so that only one effect plays.
                        _rain.particleEmitter.emit = true;
                        SoundController.PlaySound(VoiceSource.weather_rainy);
                        break;
                    // The snow icon: the steps match case 1 except that the snow emitter is
                    // switched on.
                    case 3:
                        SubIcon3.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.3f);
                        SubIcon3.collider.enabled = true;
                        SubIcon3.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_focus") as Texture2D;
                        SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_nor") as Texture2D;
                        SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
                        SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
                        SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
                        MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
                        SubIcon1.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon2.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon4.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon5.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        MainIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon1.transform.position = new Vector3(SubIcon1.transform.position.x, SubIcon1.transform.position.y, -25.2f);
                        SubIcon2.transform.position = new Vector3(SubIcon2.transform.position.x, SubIcon2.transform.position.y, -25.2f);
                        SubIcon4.transform.position = new Vector3(SubIcon4.transform.position.x, SubIcon4.transform.position.y, -25.2f);
                        SubIcon5.transform.position = new Vector3(SubIcon5.transform.position.x, SubIcon5.transform.position.y, -25.2f);
                        MainIcon.transform.position = new Vector3(MainIcon.transform.position.x, MainIcon.transform.position.y, -25.2f);
                        MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_snow_367x174") as Texture2D;
                        // Snow is the only case that turns the snow emitter on, and it also stops
                        // rain.
                        SnowParticle.particleEmitter.emit = true;
                        _rain.particleEmitter.emit = false;
                        SoundController.PlaySound(VoiceSource.weather_snowing);
                        break;
                    // The sun icon: both emitters are stopped and the panel shows the sun texture.
                    case 4:
                        SubIcon4.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.3f);
                        SubIcon4.collider.enabled = true;
                        SubIcon4.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_focus") as Texture2D;
                        SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_nor") as Texture2D;
                        SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
                        SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
                        SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
                        MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
                        SubIcon1.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon2.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon3.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon5.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        MainIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon1.transform.position = new Vector3(SubIcon1.transform.position.x, SubIcon1.transform.position.y, -25.2f);
                        SubIcon2.transform.position = new Vector3(SubIcon2.transform.position.x, SubIcon2.transform.position.y, -25.2f);
                        SubIcon3.transform.position = new Vector3(SubIcon3.transform.position.x, SubIcon3.transform.position.y, -25.2f);
                        SubIcon5.transform.position = new Vector3(SubIcon5.transform.position.x, SubIcon5.transform.position.y, -25.2f);
                        MainIcon.transform.position = new Vector3(MainIcon.transform.position.x, MainIcon.transform.position.y, -25.2f);
                        MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_sun_367x174") as Texture2D;
                        _rain.particleEmitter.emit = false;
                        SnowParticle.particleEmitter.emit = false;
                        SoundController.PlaySound(VoiceSource.weather_sunny);
                        break;
                    // The wind icon: both emitters are stopped and the panel shows the wind
                    // texture.
                    case 5:
                        SubIcon5.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.3f);
                        SubIcon5.collider.enabled = true;
                        SubIcon5.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_focus") as Texture2D;
                        SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_nor") as Texture2D;
                        SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
                        SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
                        SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
                        MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_nor") as Texture2D;
                        SubIcon1.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon2.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon3.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon4.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        MainIcon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon1.transform.position = new Vector3(SubIcon1.transform.position.x, SubIcon1.transform.position.y, -25.2f);
                        SubIcon2.transform.position = new Vector3(SubIcon2.transform.position.x, SubIcon2.transform.position.y, -25.2f);
                        SubIcon3.transform.position = new Vector3(SubIcon3.transform.position.x, SubIcon3.transform.position.y, -25.2f);
                        SubIcon4.transform.position = new Vector3(SubIcon4.transform.position.x, SubIcon4.transform.position.y, -25.2f);
                        MainIcon.transform.position = new Vector3(MainIcon.transform.position.x, MainIcon.transform.position.y, -25.2f);
                        MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_wind_367x174") as Texture2D;
                        _rain.particleEmitter.emit = false;
                        SnowParticle.particleEmitter.emit = false;
                        SoundController.PlaySound(VoiceSource.weather_windy);
                        break;
                    // MainIcon, selection 6, stands for cloud here, whatever weather Start had
                    // shown on it for the stage.
                    case 6:
                        // MainIcon goes back to its saved spot with the same z and scale used for
                        // a chosen sub icon, and the five sub icons get their normal textures.
                        MainIcon.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.3f);
                        MainIcon.collider.enabled = true;
                        MainIcon.transform.localScale = new Vector3(0.6f, 0.6f, 1);
                        MainIcon.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_cloud_focus") as Texture2D;
                        SubIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_fog_nor") as Texture2D;
                        SubIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
                        SubIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
                        SubIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
                        SubIcon5.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
                        SubIcon1.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon2.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon3.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon4.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon5.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                        SubIcon1.transform.position = new Vector3(SubIcon1.transform.position.x, SubIcon1.transform.position.y, -25.2f);
                        SubIcon2.transform.position = new Vector3(SubIcon2.transform.position.x, SubIcon2.transform.position.y, -25.2f);
                        SubIcon3.transform.position = new Vector3(SubIcon3.transform.position.x, SubIcon3.transform.position.y, -25.2f);
                        SubIcon4.transform.position = new Vector3(SubIcon4.transform.position.x, SubIcon4.transform.position.y, -25.2f);
                        SubIcon5.transform.position = new Vector3(SubIcon5.transform.position.x, SubIcon5.transform.position.y, -25.2f);
                        MainWeather.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/wether_cloud_367x174") as Texture2D;
                        // Cloud uses neither particle effect, so both emitters stop.
                        _rain.particleEmitter.emit = false;
                        SnowParticle.particleEmitter.emit = false;
                        SoundController.PlaySound(VoiceSource.weather_cloudy);
                        break;
                }
            }
            else
            {
                // A release anywhere other than the panel leaves the weather, textures and scales
                // as they were. It only returns the icon to its saved x and y and turns its
                // collider back on.
                switch (_selectedWeather)
                {
                    case 1:
                        // The z is always -25.2 here, so an icon that was the focused one at -25.3
                        // comes back at -25.2 but keeps its 0.6 scale and focus texture.
                        SubIcon1.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.2f);
                        SubIcon1.collider.enabled = true;
                        break;
                    case 2:
                        SubIcon2.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.2f);
                        SubIcon2.collider.enabled = true;
                        break;
                    case 3:
                        SubIcon3.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.2f);
                        SubIcon3.collider.enabled = true;
                        break;
                    case 4:
                        SubIcon4.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.2f);
                        SubIcon4.collider.enabled = true;
                        break;
                    case 5:
                        SubIcon5.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.2f);
                        SubIcon5.collider.enabled = true;
                        break;
                    // The put-back path for MainIcon, matching the sub-icon cases, so its collider
                    // is turned back on after a failed drop as well.
                    case 6:
                        MainIcon.transform.position = new Vector3(_uiIconPos.x, _uiIconPos.y, -25.2f);
                        MainIcon.collider.enabled = true;
                        break;
                }
            }
        }
        // Reset on every release, hit or miss, so later ClickMouse frames move nothing until a new
        // icon is picked.
        _selectedWeather = 0;
	}
    
}
