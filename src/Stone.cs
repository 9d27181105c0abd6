/*
 * Holds the stone's small helpers: hide it and reset its texture to the first image, switch to the
 * second image, or tell OnuleBox the hit has landed by sending CallHitAni.
 */
using UnityEngine;

public class Stone : MonoBehaviour {

	GameObject Onule;

	// Use this for initialization
	void Start () {
		Onule = GameObject.Find("OnuleBox");
	}

	void DisableStone() {
		transform.renderer.enabled = false;
		transform.renderer.material.mainTexture = Resources.Load("Texture/Stage7/175_Stone_01")
			as Texture2D;
	}

	void ChangeTexture() {
		transform.renderer.material.mainTexture = Resources.Load("Texture/Stage7/176_Stone_02")
			as Texture2D;
	}

	void HitAni() {
		Onule.SendMessage("CallHitAni",  SendMessageOptions.DontRequireReceiver);
	}
}
