/*
 * Shows the scene object "Logo" by fading it in, holding it, fading it out and then loading
 * "Stage_Title". Start looks up the objects and starts that sequence. Update checks each mouse-up
 * with a raycast, and a hit on "Logo" stops the sequence and loads the title after 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class LogoManager : MonoBehaviour {
	public static	Ray				ray;
	public static	RaycastHit		hit;
	private			Vector3			ScreenPos;

	private			GameObject		_logo;
	private			GameObject		_logoBlack;

	void Awake()
	{		
		FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", false, false);
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	void Start () {
		_logo = GameObject.Find("Logo");
		_logoBlack = GameObject.Find("LogoBlack");
		
		StartCoroutine(ShowLogo());
	}
	
	void Update () {
		if(Input.GetMouseButtonUp(0)) {
			MouseUpCheck();
		}
	}
	
	void MouseUpCheck() {
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		ScreenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		
		if (Physics.Raycast(ray,out hit, Mathf.Infinity))
		{
			switch(hit.transform.name)
			{
			case "Logo":
				// Stopping ShowLogo first matters, because otherwise its own LoadLevel call would
				// still run later.
				StopAllCoroutines();
				StartCoroutine(SkipLogo());
				break;
			}
		}
	}
	
	IEnumerator ShowLogo() {
		_logo.collider.enabled = true;
		
		// Alpha climbs by 0.01 per step, from 0 at i=0 to 1.0 at i=100. Each of the 101 steps
		// waits at least 0.01 s, so the fade lasts at least about one second and longer at low
		// frame rates.
		for(int i=0;i <= 100;i++) {
			_logo.renderer.material.color = new Color(1, 1, 1, 0.01f * i);
			yield return new WaitForSeconds(0.01f);
		}
		
		yield return new WaitForSeconds(1.5f);
		
		for(int i=100;i >= 0;i--) {
			_logo.renderer.material.color = new Color(1, 1, 1, 0.01f * i);
			yield return new WaitForSeconds(0.01f);
		}
		
		Application.LoadLevel("Stage_Title");
	}
	
	IEnumerator SkipLogo() {
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("Stage_Title");
	}
}
