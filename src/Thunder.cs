/*
 * Loops a lightning effect made of two bolt planes and two cloud planes taken from the first four
 * children. After a start delay chosen by the object's name, ThunderAni swaps textures loaded from
 * Resources and toggles renderers. The clouds flicker, the bolts strike and then flash three more
 * times, and a long pause follows before the coroutine restarts itself. ThunderCall starts the
 * same delayed sequence on demand.
 */
using UnityEngine;
using System.Collections;

public class Thunder : MonoBehaviour {

	GameObject _thunder;
	GameObject _thunderCloud;
	
	GameObject _thunder2;
	GameObject _thunderCloud2;

	// Use this for initialization
	void Start () {
		
		// Child order matters: 0 and 1 are the bolts, 2 and 3 the clouds.
		_thunder = transform.GetChild(0).gameObject;
		_thunder2 = transform.GetChild(1).gameObject;
		_thunderCloud = transform.GetChild(2).gameObject;
		_thunderCloud2 = transform.GetChild(3).gameObject;
		
		StartCoroutine(DelayThunder());
	
	}

	void ThunderCall()
	{
		StartCoroutine(DelayThunder());
	}

	IEnumerator DelayThunder()
	{
		// ThunderEffect1 waits 0.01 s and ThunderEffect4 waits 4.4 s, so those two start 4.39 s
		// apart; any other name goes on to ThunderAni with no wait.
		if(transform.name == "ThunderEffect1")
		{
			yield return new WaitForSeconds(0.01f);
		}
		
		else if(transform.name == "ThunderEffect4")
		{
			yield return new WaitForSeconds(4.4f);
		}

		
		// DelayThunder ends here; from now on ThunderAni keeps the loop going by restarting
		// itself.
		StartCoroutine(ThunderAni());
	}

	IEnumerator ThunderAni()
	{
		// The bolt textures are set here too, but only the clouds are switched on.
		_thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/2_1")	as Texture2D;	
		_thunderCloud2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/2_2")	as Texture2D;	
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/9_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/9_2")	as Texture2D;	
		
		// Cloud phase, 0.45 s: textures 2, 3, 2 and 5, then both clouds hidden for 0.1 s, then
		// only the first cloud shows texture 8 for 0.05 s.
		_thunderCloud.renderer.enabled = true;
		_thunderCloud2.renderer.enabled = true;
		
		yield return new WaitForSeconds(0.05f);
		
		_thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/3_1")	as Texture2D;	
		_thunderCloud2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/3_2")	as Texture2D;	
		
		yield return new WaitForSeconds(0.1f);
		
		_thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/2_1")	as Texture2D;	
		_thunderCloud2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/2_2")	as Texture2D;	
		
		yield return new WaitForSeconds(0.05f);
		
		_thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/5_1")	as Texture2D;	
		_thunderCloud2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/5_2")	as Texture2D;
		
		yield return new WaitForSeconds(0.1f);

		_thunderCloud.renderer.enabled = false;
		_thunderCloud2.renderer.enabled = false;
		
		yield return new WaitForSeconds(0.1f);
		
		_thunderCloud.renderer.enabled = true;
		_thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/8")	as Texture2D;	
		
		yield return new WaitForSeconds(0.05f);
		
		_thunderCloud.renderer.enabled = false;
		
		// Bolt strike: textures 9, 10 and 11 over 0.2 s, then the bolts stay hidden for 0.3 s.
		_thunder.renderer.enabled = true;
		_thunder2.renderer.enabled = true;
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/9_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/9_2")	as Texture2D;
		
		yield return new WaitForSeconds(0.05f);

		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/10_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/10_2")	as Texture2D;

		yield return new WaitForSeconds(0.1f);

		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/11_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/11_2")	as Texture2D;

		yield return new WaitForSeconds(0.05f);

		_thunder.renderer.enabled = false;
		_thunder2.renderer.enabled = false;

		yield return new WaitForSeconds(0.3f);
		
		// The 13-then-14 flash runs three times, each time 0.15 s lit and 0.05 s dark; after the
		// third, the long pause below takes the place of the dark gap.
		_thunder.renderer.enabled = true;
		_thunder2.renderer.enabled = true;
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/13_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/13_2")	as Texture2D;

		yield return new WaitForSeconds(0.1f);
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/14_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/14_2")	as Texture2D;
		
		yield return new WaitForSeconds(0.05f);	
		
		_thunder.renderer.enabled = false;
		_thunder2.renderer.enabled = false;

		yield return new WaitForSeconds(0.05f);
		
		
		_thunder.renderer.enabled = true;
		_thunder2.renderer.enabled = true;
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/13_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/13_2")	as Texture2D;

		yield return new WaitForSeconds(0.1f);
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/14_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/14_2")	as Texture2D;
		
		yield return new WaitForSeconds(0.05f);	
		
		_thunder.renderer.enabled = false;
		_thunder2.renderer.enabled = false;

		yield return new WaitForSeconds(0.05f);
		
		
		_thunder.renderer.enabled = true;
		_thunder2.renderer.enabled = true;
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/13_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/13_2")	as Texture2D;

		yield return new WaitForSeconds(0.1f);
		
		_thunder.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/14_1")	as Texture2D;
		_thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder/14_2")	as Texture2D;
		
		yield return new WaitForSeconds(0.05f);	
		
		_thunder.renderer.enabled = false;
		_thunder2.renderer.enabled = false;
		// 0.7 s plus 3.5 s gives a 4.2 s pause; with the 1.5 s of animation before it, one cycle
		// takes 5.7 s.
		yield return new WaitForSeconds(0.7f);
		
		yield return new WaitForSeconds(3.5f);
		
		// Each cycle starts a new coroutine and lets the current one end, so the effect repeats
		// until this component's coroutines stop.
		StartCoroutine(ThunderAni());
	}
}
