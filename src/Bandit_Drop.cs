/*
 * Runs the bandits' reaction to the bell drop when CallBellDrop arrives. It hides the hunter
 * sprites looked up by name in Start and tells Bell to fall. It then swaps the hammer, shovel and
 * hunter sprites and colliders for second versions, moves those and three effect sprites to fixed
 * heights, and flashes BanditDrop. Finally it shows the shared Stage7Interaction.Exclamation
 * marker. Start must have run before CallBellDrop, since the hunter array is filled there.
 */
using UnityEngine;
using System.Collections;

public class Bandit_Drop : MonoBehaviour {

	public GameObject Effect01;
	public GameObject Effect02;
	public GameObject Effect03;
	public GameObject Shovel;
	public GameObject Hammer;
	public GameObject Hunter;
	public GameObject Shovel2;
	public GameObject Hammer2;
	public GameObject Hunter2;
	public GameObject Bell;
	public GameObject BanditDrop;
	/// <summary>
	/// Four hunter sprite objects found by name; entry 3 is hidden inside the coroutine, not in
	/// CallBellDrop.
	/// </summary>
	GameObject[] hunter;

	void Start () {
		hunter = new GameObject[4];
		hunter[0] = GameObject.Find("Bandit_Hunter_Hit");
		hunter[1] = GameObject.Find("Bandit_Hunter_Reload");
		hunter[2] = GameObject.Find("Bandit_Hunter_Shot");
		hunter[3] = GameObject.Find("Bandit_Hunter_Shot2");
	}

	void Update () {
	
	}

	void CallBellDrop(){
		// Covers indices 0 to 2 only; the fourth entry stays visible until the coroutine's first
		// step, 0.2 s later.
		for(int i=0; i<3; i++){
			hunter[i].renderer.enabled = false;
		}
		StartCoroutine(BellDropAni());
	}

	IEnumerator BellDropAni(){
		// The 0.2 s wait after this message lets the bell begin its own fall before the bandits'
		// sprites change.
		Bell.SendMessage("CallBellDrop", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.2f);
		Shovel.renderer.enabled = false;
		Shovel.collider.enabled = false;
		Hammer.renderer.enabled = false;
		Hammer.collider.enabled = false;
		Hunter.renderer.enabled = false;
		Hunter.collider.enabled = false;
		hunter[3].renderer.enabled = false;
		Shovel2.renderer.enabled = true;
		Hammer2.renderer.enabled = true;
		Hunter2.renderer.enabled = true;
		Effect01.renderer.enabled = true;
		Effect02.renderer.enabled = true;
		Effect03.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		// Each second-stage sprite keeps its x and z and jumps to a fixed height, so the two 0.1 s
		// frames read as a drop.
		Shovel2.transform.position = new Vector3(Shovel2.transform.position.x, -0.30401f, Shovel2.transform.position.z);
		Hammer2.transform.position = new Vector3(Hammer2.transform.position.x, -0.11483f, Hammer2.transform.position.z);
		Hunter2.transform.position = new Vector3(Hunter2.transform.position.x, 0.01017f, Hunter2.transform.position.z);
		Effect01.transform.position = new Vector3(Effect01.transform.position.x, -0.20922f, Effect01.transform.position.z);
		Effect02.transform.position = new Vector3(Effect02.transform.position.x, -0.16586f, Effect02.transform.position.z);
		Effect03.transform.position = new Vector3(Effect03.transform.position.x, -0.16459f, Effect03.transform.position.z);
		yield return new WaitForSeconds(0.1f);
		Shovel2.renderer.enabled = false;
		Hammer2.renderer.enabled = false;
		Hunter2.renderer.enabled = false;
		Effect01.renderer.enabled = false;
		Effect02.renderer.enabled = false;
		Effect03.renderer.enabled = false;
		// BanditDrop replaces all six sprites for a single 0.1 s frame before the exclamation
		// marker appears.
		BanditDrop.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		BanditDrop.renderer.enabled = false;
		Stage7Interaction.Exclamation.renderer.enabled = true;
	}
}
