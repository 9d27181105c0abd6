using UnityEngine;
using System.Collections;

/// <summary>
/// Cloth animation that cycles textures Linen_01 to Linen_07, 0.2 seconds each, and loops forever.
/// </summary>
public class Linen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(LinenAni());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator LinenAni(){
		for(int i=1; i<8; i++){
			renderer.material.mainTexture = Resources.Load("Texture/Stage9/Linen_0" + i) as Texture2D;
			yield return new WaitForSeconds(0.2f);
		}
		
		StartCoroutine(LinenAni());
	}
}
