using UnityEngine;
using System.Collections;

/// <summary>
/// Animates a 4-frame bag sprite and tells the "Inven"-tagged object to open or close.
/// </summary>
public class UI_Bag : MonoBehaviour {
	private bool click;
	private bool inven;
	private GameObject _inven;
	private GameObject _bag;

	// Use this for initialization
	void Start () {
		inven = false;
		click = false;
		_inven = GameObject.FindWithTag ("Inven");
		_bag = GameObject.Find ("Bag");
	}
	
	void CallAnimation()
	{
		// click tracks open state, so each call alternates between opening and closing.
		if (!click) {
			StartCoroutine(BagOpen ());// Model Run Animation
			click = true;
		}
		else if(click) {
			StartCoroutine(BagClose ());// Model Run Animation
			click = false;
		}
		inven = click;
	}

	IEnumerator BagOpen()
	{
		for(int i = 0; i < 4; i++)
		{
			// The inventory is told to open on the second frame, so both animations overlap.
			if(i == 1)
			{
				_inven.SendMessage ("InvenUp", SendMessageOptions.DontRequireReceiver);
			}
			renderer.material.mainTextureOffset = new Vector2 (0.25f*i,0);
			yield return new WaitForSeconds(0.1f);
		}
	}

	IEnumerator BagClose()
	{
		// Plays the frames in reverse, 3 down to 0, with InvenDown sent on the second frame shown.
		for(int i = 3; i > -1; i--)
		{
			if(i == 2)
			{
				_inven.SendMessage ("InvenDown", SendMessageOptions.DontRequireReceiver);
			}
			renderer.material.mainTextureOffset = new Vector2 (0.25f*i,0);
			yield return new WaitForSeconds(0.1f);
		}
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Toggles the inventory as CallAnimation does; inven and click are kept in step, so either
	/// call closes what the other opened.
	/// </summary>
	void HintClick()
	{
		if(Input.GetMouseButtonUp(0))
		{
			_bag.transform.localScale = new Vector3(1,1,1);
			if(inven)
			{
				inven = false;
				_inven.SendMessage ("InvenDown",SendMessageOptions.DontRequireReceiver);
			}
			else if(!inven)
			{
				inven = true;
				_inven.SendMessage ("InvenUp", SendMessageOptions.DontRequireReceiver);
			}
			click = inven;
		}
		else
		{
			_bag.transform.localScale = new Vector3(0.9f,0.9f,1);
		}
	}

	void ScalePopCall()
	{
		StartCoroutine(ScalePop ());
	}

	IEnumerator ScalePop()
	{
		_bag.transform.localScale = new Vector3(0.9f,0.9f,1);
		yield return new WaitForSeconds(0.1f);
		_bag.transform.localScale = new Vector3(1,1,1);
	}
}
