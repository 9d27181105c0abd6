/*
 * When the CallGet message arrives, plays a twelve-frame sprite animation and, while it runs,
 * moves the GetEffectBox object each frame to the transform stored in _hand, found under the
 * Onule-tagged object.
 */
using UnityEngine;
using System.Collections;

public class UI_GetEffect : MonoBehaviour 
{ 
	GameObject _onule;
	GameObject box;
	Transform _hand;
    bool active;
    void Start()
	{
		_onule = GameObject.FindWithTag("Onule");
		box = GameObject.Find("GetEffectBox");
		// Fixed child-index path: reordering the Onule hierarchy changes which transform is
		// followed.
		_hand = _onule.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetChild(0);
		active = false;
	}
	void Update()
	{
		if (active)
		{
			box.transform.position = _hand.transform.position;
		}
	}
	public static void CallGetEffect()
	{

	}
	void CallGet()
	{
		active = true;
		StartCoroutine(GetEffectAni());
	}

	IEnumerator GetEffectAni()
	{
		transform.renderer.enabled = true;
		transform.renderer.material.mainTextureOffset = new Vector2(0,0);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.25f,0);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f,0);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.75f,0);
		yield return new WaitForSeconds(0.2f);

		// After the first row's four frames at 0.2 s, rows 1 and 2 play at vertical offsets -1/3
		// and -2/3, four columns each at 0.1 s.
		for(int i = 1; i < 3; i ++)
		{
			for(int j = 0; j < 4 ; j++)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0.25f * j, -0.3333333f * i);
				yield return new WaitForSeconds(0.1f);
			}

		}
        transform.renderer.enabled = false;
        active = false;
	}
}
