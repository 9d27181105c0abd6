/*
 * Plays a looping lightning flash using this object's first three children: children 0 and 1 are
 * the two bolt halves and child 2 is the cloud. Each part is shown by toggling its renderer and
 * swapping textures loaded from Resources. DelayThunder waits according to this object's name,
 * then ThunderAni runs one flash sequence and restarts itself. ThunderCall starts another delayed
 * sequence, which loops on its own alongside any already running.
 */
using UnityEngine;
using System.Collections;

public class Thunder2 : MonoBehaviour {
    
    private GameObject _thunder1;
    private GameObject _thunder2;
    private GameObject _thunderCloud;
    
    // Use this for initialization
    void Start () {
        // The order of the children decides which object plays which part, so reordering them in
        // the scene swaps bolts and cloud.
        _thunder1 = transform.GetChild(0).gameObject;
        _thunder2 = transform.GetChild(1).gameObject;
        _thunderCloud = transform.GetChild(2).gameObject;
        
        StartCoroutine(DelayThunder());
    }
    
    void ThunderCall(){
        StartCoroutine(DelayThunder());
    }
    
    IEnumerator DelayThunder(){
        // Staggers instances: ThunderEffect2 waits 3.3 s, ThunderEffect3 waits 2.2 s, and any
        // other name starts at once. The delay applies only before the first pass, because
        // ThunderAni restarts itself directly.
        if(transform.name == "ThunderEffect2") {
            yield return new WaitForSeconds(3.3f);
        } else if(transform.name == "ThunderEffect3") {
            yield return new WaitForSeconds(2.2f);
        }
        StartCoroutine(ThunderAni());
    }
    
    IEnumerator ThunderAni(){
        // Cloud build-up: three cloud frames at 0.05 s each before the bolts appear.
        _thunderCloud.renderer.enabled = true;
        _thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/2") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        _thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/3") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        _thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/4") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        // The cloud is hidden while both bolt halves show, each half with its own texture for the
        // same frame.
        _thunderCloud.renderer.enabled = false;
        _thunder1.renderer.enabled = true;
        _thunder2.renderer.enabled = true;
        
        _thunder1.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/5_1") as Texture2D;
        _thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/5_2") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        _thunder1.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/6_1") as Texture2D;
        _thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/6_2") as Texture2D;
        yield return new WaitForSeconds(0.1f);
        
        _thunder1.renderer.enabled = false;
        _thunder2.renderer.enabled = false;
        
        // A brief cloud frame, then 0.3 s of darkness before a second double strike.
        _thunderCloud.renderer.enabled = true;
        _thunderCloud.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/7") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        _thunderCloud.renderer.enabled = false;
        
        yield return new WaitForSeconds(0.3f);
        
        _thunder1.renderer.enabled = true;
        _thunder2.renderer.enabled = true;
        
        _thunder1.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/9_1") as Texture2D;
        _thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/9_2") as Texture2D;
        yield return new WaitForSeconds(0.1f);
        
        _thunder1.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/10_1") as Texture2D;
        _thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/10_2") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        _thunder1.renderer.enabled = false;
        _thunder2.renderer.enabled = false;
        yield return new WaitForSeconds(0.05f);
        
        // After a 0.05 s blackout, the third strike repeats the 9 and 10 textures with shorter
        // holds.
        _thunder1.renderer.enabled = true;
        _thunder2.renderer.enabled = true;
        
        _thunder1.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/9_1") as Texture2D;
        _thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/9_2") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        _thunder1.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/10_1") as Texture2D;
        _thunder2.renderer.material.mainTexture = Resources.Load("Texture/Stage8/Thunder2/10_2") as Texture2D;
        yield return new WaitForSeconds(0.05f);
        
        _thunder1.renderer.enabled = false;
        _thunder2.renderer.enabled = false;
        
        // One pass lasts 5.7 s: 0.95 s of flashes followed by 4.75 s with every part hidden before
        // the next pass starts.
        yield return new WaitForSeconds(0.7f);
        yield return new WaitForSeconds(4.05f);
        StartCoroutine(ThunderAni());
    }
}
