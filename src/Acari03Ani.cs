/*
 * Loops a frame animation on this object by changing its material's x texture offset. On
 * CallDieAni it stops the loop, hides this object, turns off its collider and sends CallAnimation
 * to the object named Acari03Die. Start finds that object once and starts the loop coroutine,
 * which starts a fresh copy of itself after its last wait.
 */
using UnityEngine;
using System.Collections;

public class Acari03Ani : MonoBehaviour {
    
    private GameObject _die;
    
    void Start () {
        _die = GameObject.Find( "Acari03Die" );
        StartCoroutine( Acari03AniPlay() );
    }
    
    void CallDieAni() {
        // This must come first so the loop ends before the object is hidden; otherwise the loop
        // would keep restarting itself.
        StopAllCoroutines();
        transform.renderer.enabled = false;
        transform.collider.enabled = false;
        _die.SendMessage( "CallAnimation", SendMessageOptions.DontRequireReceiver );
    }
    
    IEnumerator Acari03AniPlay() {
        // Twelve frames at 0.2 s each make a 2.4 s cycle, with offsets moving in steps of about
        // 0.16666.
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.16666f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.33332f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.16666f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.33332f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.16666f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.49997997f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.66664f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.8333f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.66664f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.8333f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.49997997f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        // Each cycle ends by starting the next, so the chain runs until StopAllCoroutines.
        StartCoroutine( Acari03AniPlay() );
    }
}
