/*
 * Loops a 3x3 leaf sprite animation from Start with 0.2 s frames, showing the first frame again
 * before the centre cell, and restarts itself as a new coroutine after each 2 s cycle.
 */
using UnityEngine;
using System.Collections;

public class Lotus_LB_Leaf : MonoBehaviour {
	
	//연꽃의 연출
	
	void Start () {
		StartCoroutine(LotusLBLeafAni());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator LotusLBLeafAni() {
		for(int i = 0; i < 3; i++) {
			for(int j = 0; j < 3; j++) {
				if(i == 1 && j == 1) {
					transform.renderer.material.mainTextureOffset = new Vector2(0, 0);
					yield return new WaitForSeconds(0.2f);
				}
				transform.renderer.material.mainTextureOffset = new Vector2(0.333333f * j, -0.333333f * i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		StartCoroutine(LotusLBLeafAni());
	}
}
