/*
 * Plays the lead spotlight effect: CallAnimation shows this object, the SpotLight2 object and, on
 * stage 10 only, the MapleLeaf object, then sends each of those two its own CallAnimation before
 * cycling ten Light_B frames here and hiding itself.
 */
using UnityEngine;
using System.Collections;

public class SpotLight01 : MonoBehaviour {
    GameObject maple;
    GameObject spotLight;
	
	// Use this for initialization
	void Start () {
        // maple stays null on other stages; every later use of it sits behind the same stage-10
        // check.
        if (StageManager.StageInfo == 10)
        {
            maple = GameObject.Find("MapleLeaf");
        }    
        spotLight = GameObject.Find("SpotLight2");  
    }
	
	// Update is called once per frame
	void Update () {
    }

    void CallAnimation()
    {
        StartCoroutine(SpotLight01Ani());
        transform.renderer.enabled = true;
        if (StageManager.StageInfo == 10)
        {
            maple.renderer.enabled = true;
        }  
        spotLight.renderer.enabled = true;    
    }

    IEnumerator SpotLight01Ani()
    {
        if (StageManager.StageInfo == 10)
        {
            maple.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
        }   
        
        spotLight.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver); 

        for (int i = 1; i < 11; i++)
        {
            transform.renderer.material.mainTexture = Resources.Load("Texture/Stage10/SpotLight/Light_B_" + i) as Texture2D;
            yield return new WaitForSeconds(0.17f);
        }
        transform.renderer.enabled = false;
        
    }
}
