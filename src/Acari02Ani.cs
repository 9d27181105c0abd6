/*
 * Loops a frame animation on this object through its material's x texture offset. On CallDieAni it
 * stops the loop, hides this object, disables its collider and sends CallAnimation to the object
 * named Acari02Die. Start looks that object up once and starts the loop, which restarts itself
 * after its last wait.
 */
using UnityEngine;
using System.Collections;

public class Acari02Ani : MonoBehaviour {
    
    private GameObject _die;
    
    void Start () {
        _die = GameObject.Find( "Acari02Die" );
        StartCoroutine( Acari02AniPlay() );
    }
    
    void CallDieAni() {
        // Stops the frame loop so no later step restarts it once the object is hidden.
        StopAllCoroutines();
        transform.renderer.enabled = false;
        transform.collider.enabled = false;
        _die.SendMessage( "CallAnimation", SendMessageOptions.DontRequireReceiver );
    }
    
    IEnumerator Acari02AniPlay() {
        // Eleven frames move in steps of 0.2; the first is held 0.4 s and the rest 0.2 s, so one
        // cycle lasts 2.4 s.
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.4f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.2f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.4f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.2f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.4f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.0f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.6f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.8f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.6f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.8f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        transform.renderer.material.mainTextureOffset = new Vector2( 0.6f, 0.0f );
        yield return new WaitForSeconds(0.2f);
        StartCoroutine( Acari02AniPlay() );
    }
}
