/*
 * Plays a grass-cutting animation once, then drops the matching grass item and fades this object
 * out. After a 1.4 s wait, the name of StageManager.hit chooses which of three drop objects is
 * shown, enabled and animated. If no name matches, nothing drops and no fade runs.
 */
using UnityEngine;
using System.Collections;

public class GrassCutScript : MonoBehaviour {

	private bool _playAni;
	private GameObject _grass1;
	private GameObject _grass2;
	private GameObject _grass3;
	
	// Use this for initialization
	void Start () {
		_playAni = true;
		_grass1 = GameObject.Find("UI_DropGrass1");
		_grass2 = GameObject.Find("UI_DropGrass2");
		_grass3 = GameObject.Find("UI_DropGrass3");
	}
	
	/// <summary>
	/// The collider is disabled on every call, but only the first call plays the cut, because
	/// _playAni turns false at the end of GrassCutAni.
	/// </summary>
	void CallAnimation() { // anim
		if(_playAni) {
			animation.Play("Stage3_GrassCut");
			StartCoroutine(GrassCutAni());
		}
		collider.enabled = false;
	}
	
	IEnumerator GrassCutAni() {
		yield return new WaitForSeconds(1.4f);
		
		if(StageManager.hit.transform.name == "BG_Grass1") {
			_grass1.renderer.enabled = true;
			_grass1.collider.enabled = true;
			_grass1.animation.Play("GrassDrop1");
			StartCoroutine(GrassAlphaChange());
		}
		else if(StageManager.hit.transform.name == "BG_Grass2") {
			_grass2.renderer.enabled = true;
			_grass2.collider.enabled = true;
			_grass2.animation.Play("GrassDrop2");
			StartCoroutine(GrassAlphaChange());
		}
		else if(StageManager.hit.transform.name == "BG_Grass3") {
			_grass3.renderer.enabled = true;
			_grass3.collider.enabled = true;
			_grass3.animation.Play("GrassDrop3");
			StartCoroutine(GrassAlphaChange());
		}
		
		_playAni = false;
	}
	
	IEnumerator GrassAlphaChange() {
	    // Alpha steps through 1.0, 0.9 … 0.0: eleven steps of 0.1 s, so the fade takes 1.1 s.
	    for(int i = 10; i > -1; i--) {
		   renderer.material.color = new Color(1f, 1f, 1f, 0.1f*i);
		   yield return new WaitForSeconds(.1f);
	    }
	}
}
