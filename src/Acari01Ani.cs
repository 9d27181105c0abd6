/*
 * Loops a frame animation on this object by stepping its material's x texture offset every 0.2 s.
 * On CallDieAni it stops the loop, hides this object, disables its collider and sends
 * CallAnimation to the object named Acari01Die. Start finds that object once and starts the loop
 * coroutine, which starts a new copy of itself after its last wait.
 */
using UnityEngine;
using System.Collections;

public class Acari01Ani : MonoBehaviour {
    
    private GameObject _die;
    
    void Start () {
        _die = GameObject.Find( "Acari01Die" );
        StartCoroutine( Acari01AniPlay() );
    }

    void CallDieAni() {
        // Stopping first ends the running loop copy, so it cannot start another one after the
        // object is hidden.
        StopAllCoroutines();
        transform.renderer.enabled = false;
        transform.collider.enabled = false;
        _die.SendMessage( "CallAnimation", SendMessageOptions.DontRequireReceiver );
    }

    IEnumerator Acari01AniPlay() {
        // Twelve frames, each held 0.2 s, give a 2.4 s cycle.
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.1428f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.2856f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.1428f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.4284f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.5712f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.714f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.8568f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.714f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        // Starting a new coroutine each cycle keeps the loop going until StopAllCoroutines ends
        // it.
        StartCoroutine( Acari01AniPlay() );
    }
}
