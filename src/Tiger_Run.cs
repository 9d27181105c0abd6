/*
 * Moves a running tiger sprite left toward one of two fixed x positions, chosen while the static
 * _start is 1 or 2, as a four-frame loop animates it. Reaching the first target hides the runner
 * and triggers the trap. Reaching the second destroys every tiger object shown here and frees
 * unused assets.
 */
using UnityEngine;
using System.Collections;

public class Tiger_Run : MonoBehaviour {

	private bool _release;
	public static int _start;

	/// <summary>
	/// The y texture offset for the run frames; it is read on every frame, so a change switches
	/// rows within 0.2 seconds.
	/// </summary>
	public static float _garlic;

	private GameObject _trap, _happy, _cry;

	private GameObject _releaseTiger;

	// Use this for initialization
	void Start () 
	{
		_release = false;
		_start = 0;
		_garlic = 0;
		_trap = GameObject.Find("Tiger_Trap");
		_happy = GameObject.Find("Tiger_Happy");
		_cry = GameObject.Find("Tiger_Cry");

		_releaseTiger = GameObject.Find("Tiger_Release");
		StartCoroutine(TigerRun());

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(_start == 1)
		{
			MoveRun ();
		}
		else if(_start == 2)
		{
			MoveRun2();
		}
	}

	IEnumerator TigerRun()
	{
		for(int i = 0; i < 4; i++)
		{
			transform.renderer.material.mainTextureOffset = new Vector2(0.25f * i, _garlic); 
			yield return new WaitForSeconds(0.2f);
		}

		StartCoroutine(TigerRun());
	}

	void MoveRun()
	{

		// Only x differs between the two points, so this measures the horizontal gap; at exactly
		// 0.1 neither branch runs that frame.
		if(Vector2.Distance(new Vector2(-2.59947f, transform.position.y), transform.position) > 0.1f)
		{
			// MoveTowards with smoothDeltaTime × 2 gives about two units per second. Writing a
			// Vector2 to the position zeroes z, so the next line restores z = -8.
			transform.position = Vector2.MoveTowards(transform.position, new Vector2(-2.59947f, transform.position.y), Time.smoothDeltaTime * 2f);
			transform.position = new Vector3(transform.position.x, transform.position.y, -8);
		}
		else if(Vector2.Distance(new Vector2(-2.59947f, transform.position.y), transform.position) < 0.1f)
		{
			_start = 0;
			SoundController.PlaySound(SoundController.TigerTrap);
			_trap.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			// This stops the run loop; ReStartRun starts it again.
			StopAllCoroutines();

			transform.renderer.enabled = false;

		}
	}
	void MoveRun2()
	{
		
		
		if(Vector2.Distance(new Vector2(-6.340117f, transform.position.y), transform.position) > 0.1f)
		{
			transform.position = Vector2.MoveTowards(transform.position, new Vector2(-6.340117f, transform.position.y), Time.smoothDeltaTime * 2f);
			transform.position = new Vector3(transform.position.x, transform.position.y, -8);
		}
		else if(Vector2.Distance(new Vector2(-6.340117f, transform.position.y), transform.position) < 0.1f)
		{
			_start = 0;
			StopAllCoroutines();
			
			transform.renderer.enabled = false;

			Destroy (_cry);
			Destroy (_happy);
			Destroy (_releaseTiger);
			Destroy (_trap);

			Destroy(transform.gameObject);

			System.GC.Collect();
			Resources.UnloadUnusedAssets();
		}
	}

	void ReStartRun()
	{
		StartCoroutine(TigerRun());
	}
}
