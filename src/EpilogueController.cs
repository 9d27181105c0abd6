/*
 * Plays the epilogue: each text panel fades in, then fades out as the next text and its picture
 * fade in, and after the last picture the credit fades in and becomes tappable; tapping it returns
 * to the title stage.
 */
using UnityEngine;
using System.Collections;

public class EpilogueController : MonoBehaviour 
{
	GameObject[] _ep;					// 에필로그 텍스트
    GameObject[] _epg;                  // 에필로그 그림
    GameObject _loading;				// 로딩
    GameObject _credit;					// 크레딧
    Ray ray;
	RaycastHit hit;
	void Awake()
	{
		// A "Music" setting of 1 mutes the source and 0 gives full volume; any other value keeps
		// the volume already set on the source.
		if(PlayerPrefs.GetInt("Music")==1)
		{
			transform.audio.volume = 0;	
		}
		else if(PlayerPrefs.GetInt("Music")==0)
		{
			transform.audio.volume = 1;
		}
	}
	void Start() 
	{
		_ep = new GameObject[5];
		_epg = new GameObject[5];
		_loading = GameObject.Find("Loading");
		_credit = GameObject.Find("Credit");
		for(int i=0; i<5; i++)
		{
			// Scene objects are named EP_01 to EP_05, and each one's picture has the same name
			// with a trailing g.
			_ep[i] = GameObject.Find("EP_0"+(i+1));
			_epg[i] = GameObject.Find("EP_0"+(i+1)+"g");
		}
		transform.audio.Play();
		StartCoroutine(EpilogueStart());	
	}
	
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.mainCamera.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.transform.name == "Credit")
				{					
					Application.LoadLevel("Stage_Title");
				}
			}
		}
        //플러리 광고 SDK
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
            FlurryAndroid.onEndSession();
        }
    }
	/// <summary>
	/// Fades run concurrently and only the waits between them set the pacing, so texts begin at 0,
	/// 3, 7, 11 and 14 seconds, the last picture at 19 and the credit at 24.
	/// </summary>
	IEnumerator EpilogueStart()
	{
		StartCoroutine(EpilogueOnAni(_ep[0]));
		yield return new WaitForSeconds(3.0f);
		StartCoroutine(EpilogueOnAni(_ep[1]));
		StartCoroutine(EpilogueOnAni(_epg[0]));
		StartCoroutine(EpilogueOffAni(_ep[0]));
		yield return new WaitForSeconds(4.0f);
		StartCoroutine(EpilogueOnAni(_ep[2]));
		StartCoroutine(EpilogueOnAni(_epg[1]));
		StartCoroutine(EpilogueOffAni(_ep[1]));
		yield return new WaitForSeconds(4.0f);
		StartCoroutine(EpilogueOnAni(_ep[3]));
		StartCoroutine(EpilogueOnAni(_epg[2]));
		StartCoroutine(EpilogueOffAni(_ep[2]));
		yield return new WaitForSeconds(3.0f);
		StartCoroutine(EpilogueOnAni(_ep[4]));
		StartCoroutine(EpilogueOnAni(_epg[3]));
		StartCoroutine(EpilogueOffAni(_ep[3]));
		yield return new WaitForSeconds(5.0f);
		StartCoroutine(EpilogueOnAni(_epg[4]));
		StartCoroutine(EpilogueOffAni(_ep[4]));
		yield return new WaitForSeconds(5.0f);
		StartCoroutine(CreditAni());
	}
	IEnumerator CreditAni()
	{
		for(int i=0; i<11; i++)
		{
			_credit.renderer.material.color = new Color(1,1,1,0.1f*i);
			yield return new WaitForSeconds(0.1f);
		}
		// The collider is enabled only after alpha reaches 1.0, so only then can the raycast in
		// Update hit Credit and load the title stage.
		_credit.collider.enabled = true;
	}
	IEnumerator EpilogueOnAni(GameObject obj)
	{
		for(int i=0; i<11; i++)
		{
            obj.renderer.material.color = new Color(1, 1, 1, 0.1f * i);
			yield return new WaitForSeconds(0.1f);
		}
		yield return new WaitForSeconds(1.0f);
	}
	IEnumerator EpilogueOffAni(GameObject obj)
	{
		for(int i=10; i>-1; i--)
		{
            obj.renderer.material.color = new Color(1, 1, 1, 0.1f * i);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
