/*
 * Places a footstep sprite under the character's right foot and plays it once through a sheet of
 * three columns and two rows. CallAnimation mirrors the box to match the OnuleBox's facing, then
 * starts FootStepPlay. This object's name picks the branch: OnuleFootStepBox1 drives
 * OnuleFootStep1 and OnuleFootStepBox2 drives OnuleFootStep2.
 */
using UnityEngine;
using System.Collections;

public class FootStepAni : MonoBehaviour {

	private GameObject _footRight, _footLeft;
	private GameObject _onuleBox;

	private GameObject _step1, _step2;


	// Use this for initialization
	void Start () 
	{
		_footRight = GameObject.Find("Bip01 R Foot");
		_footLeft = GameObject.Find("Bip01 L Foot");
		_onuleBox = GameObject.FindWithTag ("OnuleBox");

		_step1 = GameObject.Find ("OnuleFootStep1");
		_step2 = GameObject.Find ("OnuleFootStep2");
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void CallAnimation()
	{
		// Stopping first lets a new call restart the sequence instead of running two at once on
		// the same sprite.
		StopAllCoroutines ();

		// A negative x scale mirrors the box when the y rotation is below 90; at exactly 90
		// neither branch runs and the previous scale stays.
		if(_onuleBox.transform.eulerAngles.y < 90)
		{
			transform.localScale = new Vector3(-0.6f, 0.6f, 1f);
		}
		else if(_onuleBox.transform.eulerAngles.y > 90)
		{
			transform.localScale = new Vector3(0.6f, 0.6f, 1f);
		}

		StartCoroutine (FootStepPlay ());
	}

	IEnumerator FootStepPlay()
	{
		if(transform.name == "OnuleFootStepBox1")
		{
			if(_onuleBox.transform.eulerAngles.y < 90)
			{
				transform.position = new Vector3(_footRight.transform.position.x, (_footRight.transform.position.y + 0.2f), -5f);
			}
			else if(_onuleBox.transform.eulerAngles.y > 90)
			{
				transform.position = new Vector3(_footRight.transform.position.x - 0.1f, (_footRight.transform.position.y + 0.2f), -5f);
			}

			_step1.transform.renderer.enabled = true;

			Debug.Log ("right");

			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					// Offsets step 1/3 across and 0.5 down, so the six frames run (0,0), (1/3,0),
					// (2/3,0), (0,-0.5) and so on at 0.2 seconds each, 1.2 seconds in all.
					_step1.transform.renderer.material.mainTextureOffset = new Vector2(0.333333334f * j, -0.5f * i);

					yield return new WaitForSeconds(0.2f);
				}
			}
			
			_step1.transform.renderer.enabled = false;
		}

		if(transform.name == "OnuleFootStepBox2")
		{
			if(_onuleBox.transform.eulerAngles.y < 90)
			{
				transform.position = new Vector3(_footRight.transform.position.x, (_footRight.transform.position.y + 0.2f), -5f);
			}
			else if(_onuleBox.transform.eulerAngles.y > 90)
			{
				transform.position = new Vector3(_footRight.transform.position.x - 0.1f, (_footRight.transform.position.y + 0.2f), -5f);
			}
			
			_step2.transform.renderer.enabled = true;

			Debug.Log ("left");
			
			for(int i = 0; i < 2; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					_step2.transform.renderer.material.mainTextureOffset = new Vector2(0.333333334f * j, -0.5f * i);
					
					yield return new WaitForSeconds(0.2f);
				}
			}
			
			_step2.transform.renderer.enabled = false;
		}
	}

}
