using UnityEngine;
using System.Collections;

/// <summary>
/// Smile for Neili. It plays once when called, then loops two frames forever.
/// </summary>
public class NeiliSmile : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void CallAnimation(){
		// A smile already playing, or its loop, is stopped so only one loop sets the texture.
		StopAllCoroutines();
		StartCoroutine(NeiliSmileAni());
	}
	
	IEnumerator NeiliSmileAni(){
		
		// Runs a 4x2 sheet of eight steps. The last step is redrawn at column 0.5 so it leads into
		// SmileLoopAni.
		for(int i=0; i<2; i++){
			for(int j=0; j<4; j++){
				renderer.material.mainTextureOffset = new Vector2(0.25f*j, -0.5f*i);
				if(i==1 && j==3){
					renderer.material.mainTextureOffset = new Vector2(0.5f, -0.5f);
				}
				yield return new WaitForSeconds(0.2f);
			}
		}

		StartCoroutine(SmileLoopAni());

	}
	
	/// <summary>
	/// Loops columns 0.25 and 0.5 of the bottom row.
	/// </summary>
	IEnumerator SmileLoopAni(){
		for(int i=1; i<3; i++){
			renderer.material.mainTextureOffset = new Vector2(0.25f*i, -0.5f);
			yield return new WaitForSeconds(0.2f);
		}
		StartCoroutine(SmileLoopAni());
	}
}
