/*
 * Shifts the texture x offset to 0.5 and disables the collider when CallAniamtion is received.
 */
using UnityEngine;

public class Cactus_Touch : MonoBehaviour {
    
    void CallAniamtion () {
        transform.renderer.material.mainTextureOffset = new Vector2( 0.5f, 0.0f );
        transform.collider.enabled = false;
    }
    
}
