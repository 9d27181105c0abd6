/*
 * Shows the edit button as pressed. Once CallAnimation sets click, Update swaps in the focus
 * texture every frame until the left button is released, then restores the normal texture and
 * stops.
 */
using UnityEngine;

public class UI_Option : MonoBehaviour {
	private bool click;
	// Use this for initialization
	void Start () {
		click = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(click)
		{
			OptionRun();
		}
	}
	void CallAnimation()
	{
		click = true;
	}

	void OptionRun()
	{
		if(Input.GetMouseButtonUp(0))
		{
			renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/btn_edit_71x71_nor") as Texture2D;
			click = false;
		}
		else
		{
			renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/btn_edit_71x71_focus") as Texture2D;
		}
	}
}
