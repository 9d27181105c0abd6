using UnityEngine;
using System.Collections;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(Test ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by message; it starts another fade that can overlap one already running.
	/// </summary>
	void CallAnimation()
	{
		StartCoroutine(Test());
	}

	IEnumerator Test () {
		yield return new WaitForSeconds(5.0f);

		for(int i=0 ; i<11 ; i++)
		{
			Debug.Log (i);
			// Alpha goes from 0 to 1.0 in steps of 0.1 over 11 frames, about 2 s after the 5 s
			// wait.
			transform.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.1f * i);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
