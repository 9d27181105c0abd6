using UnityEngine;

public class miniGameTest : MonoBehaviour {

	GameObject[] _miniGameObject;
	GameObject _stageClearText;

	Ray ray;
	RaycastHit hit;

	int _tappedPanels;

	void Start () {

		_miniGameObject = new GameObject[5];

		for(int i=0 ; i<5 ; i++)
		{
			_miniGameObject[i] = GameObject.Find("Plan" + (i+1));
		}
		_stageClearText = GameObject.Find("TextMesh");
		_tappedPanels = 0;
	}

	void Update () {

		// game cleared 확인
		if(Input.GetMouseButtonDown(0)) { TouchCheck(); }
		// Counts tapped panels; set to 6 after showing the text so this runs only once.
		if(_tappedPanels == 5) { _stageClearText.transform.renderer.enabled = true; _tappedPanels = 6; }

	}

	void TouchCheck() //마우스 클릭하기 시작할 때
	{
		// 마우스 클릭 확인
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

		if(Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			switch(hit.transform.name)
			{
				case "Plan1":
					// Turning off the collider means a panel can be counted only once, so _tappedPanels
					// cannot pass 5 through repeat taps.
					hit.transform.collider.enabled = false;
					hit.transform.renderer.enabled = true;
					_tappedPanels++;
					break;
				case "Plan2":
					hit.transform.collider.enabled = false;
					hit.transform.renderer.enabled = true;
					_tappedPanels++;
					break;
				case "Plan3":
					hit.transform.collider.enabled = false;
					hit.transform.renderer.enabled = true;
					_tappedPanels++;
					break;
				case "Plan4":
					hit.transform.collider.enabled = false;
					hit.transform.renderer.enabled = true;
					_tappedPanels++;
					break;
				case "Plan5":
					hit.transform.collider.enabled = false;
					hit.transform.renderer.enabled = true;
					_tappedPanels++;
					break;
			}
		}

	}
}
