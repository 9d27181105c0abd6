/*
 * Plays a bamboo-cutting sprite animation when sent CallAnimation, then turns off this object's
 * collider and drops one item object. The item is chosen by this object's tag: Obj_Tree1 shows
 * UI_Bambus_1 and Obj_Tree3 shows UI_Bambus_2, each made visible, given its collider and played
 * with its DropBambus animation. Any other tag drops nothing.
 */
using UnityEngine;
using System.Collections;

public class Bambusoidae_01_Cut : MonoBehaviour {
	
	//상호작용 했을 시, 아이템 나오는 연출.
	private GameObject _item01;
	private GameObject _item02;
	
	void Start () {
		_item01 = GameObject.Find("UI_Bambus_1");	
		_item02 = GameObject.Find("UI_Bambus_2");	
	}
	
	//아이템 나오는 연출함수 호출
	private void CallAnimation() {
		StartCoroutine(BambusoidaeCut());
	}
	
	IEnumerator BambusoidaeCut() {
		transform.renderer.material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(0.5f);
		
		// Frames are about one seventh (0.1428) of the texture wide, so the top row steps through
		// seven columns at 0.1 s each.
		transform.renderer.material.mainTextureOffset = new Vector2(0.1428f, 0);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.2856f, 0);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.4284f, 0);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.5712f, 0);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.714f, 0);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.8568f, 0);
		yield return new WaitForSeconds(0.1f);
		
		// The second row sits half the texture down at -0.5 and stops after six frames, so
		// thirteen frames are used in all.
		transform.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.1428f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.2856f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.4284f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.5712f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.714f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		
		transform.collider.enabled = false;
				
		if(transform.tag == "Obj_Tree1") {
			_item01.renderer.enabled = true;
			_item01.collider.enabled = true;
			_item01.animation.Play("DropBambus");
		}
		else if(transform.tag == "Obj_Tree3") {
			_item02.renderer.enabled = true;
			_item02.collider.enabled = true;
			_item02.animation.Play("DropBambus");
		}
		
	}
}
