/*
 * Runs a parent check overlay of four icon buttons and a cancel button, hit-tested by a raycast
 * from StageManager.subCamera. A press swaps in a pressed texture, and the release judges the
 * answer. Only Icon3 counts as right: it reshuffles the icon boxes and adds to checkCount, while
 * the other icons play the wrong sound and their animation. ShowParentalGate enables every part
 * and sets StageManager.control2 to 1. HideParentalGate reverses this and, after five right
 * answers, sends PurchaseShow to the Onule object before resetting the count.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParentalGate : MonoBehaviour
{
    public GameObject ParentalGateIcon1;
    public GameObject ParentalGateIcon2;
    public GameObject ParentalGateIcon3;
    public GameObject ParentalGateIcon4;
    public GameObject ParentalGateCancel;
    public GameObject ParentalGateBG;
    public GameObject BlackBG;

    /// <summary>
    /// The object that receives PurchaseShow once the gate has been passed.
    /// </summary>
    private GameObject _onuleBox;
    /// <summary>
    /// Looked up in Awake from the Language preference rather than assigned in the Inspector.
    /// </summary>
    private GameObject ParentalGateText;

    /// <summary>
    /// Original world positions of the four icon boxes, read in Awake before any shuffle, so every
    /// shuffle lays the boxes onto the same four spots.
    /// </summary>
    Vector3[] IconPos;

    /// <summary>
    /// Right answers since the gate was last shown; five of them close the gate and open the
    /// purchase step.
    /// </summary>
    int checkCount;

    /// <summary>
    /// A permutation of 0..3 filled by ShufleIcon, where entry k names the IconPos slot that box
    /// k+1 moves to.
    /// </summary>
    int[] _stringPosRand;

    bool check;

    Ray ray;
    /// <summary>
    /// hit is a field, so the release branch in Update reads whatever the press branch stored on
    /// the last successful raycast.
    /// </summary>
    RaycastHit hit;

    static Dictionary<string, int> pw;
    static Dictionary<string, int> px;

    void Awake()
    {
        _onuleBox = GameObject.Find("Onule");

        check = false;

        // Language values 0, 2 and 3 select ParentalGateText_E and 1 selects ParentalGateText; any
        // other value leaves ParentalGateText unassigned.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            ParentalGateText = GameObject.Find("ParentalGateText_E");
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            ParentalGateText = GameObject.Find("ParentalGateText");
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            ParentalGateText = GameObject.Find("ParentalGateText_E");
        }
        else if (PlayerPrefs.GetInt("Language") == 3)
        {
            ParentalGateText = GameObject.Find("ParentalGateText_E");
        }

        IconPos = new Vector3[4];
        _stringPosRand = new int[4];

        for (int i = 0; i < 4; i++)
        {
            // The boxes must be named ParentalGateIconBox1 to ParentalGateIconBox4, because a Find
            // that returns null makes this line throw.
            IconPos[i] = GameObject.Find("ParentalGateIconBox" + (i + 1)).transform.position;
        }

        checkCount = 0;
    }

    void Update()
    {
        // Press phase only swaps in the pressed texture and plays the button sound; the answer is
        // judged on release.
        if (Input.GetMouseButtonDown(0))
        {
            // Hidden gate parts have their colliders off, so only a shown gate can be hit by this
            // ray.
            ray = StageManager.subCamera.camera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                Debug.Log(hit.transform.name);
                switch (hit.transform.name)
                {
                    case "ParentalGateCancel":
                        ParentalGateCancel.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_150x44_cancel_foc") as Texture2D;
                        SoundController.PlaySound(SoundController.UI_Button1);
                    break;
                    case "ParentalGateIcon1":
                        ParentalGateIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_nor") as Texture2D;
                        SoundController.PlaySound(SoundController.UI_Button1);
                    break;
                    case "ParentalGateIcon2":
                        ParentalGateIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_nor") as Texture2D;
                        SoundController.PlaySound(SoundController.UI_Button1);
                    break;
                    case "ParentalGateIcon3":
                        ParentalGateIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_nor") as Texture2D;
                        SoundController.PlaySound(SoundController.UI_Button1);
                    break;
                    case "ParentalGateIcon4":
                        ParentalGateIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_nor") as Texture2D;
                        SoundController.PlaySound(SoundController.UI_Button1);
                    break;
                }
            }
        }

        // The null check covers a release that comes before any object has ever been hit.
        if (Input.GetMouseButtonUp(0) && hit.transform != null)
        {
            Debug.Log(hit.transform.name);
            switch (hit.transform.name)
            {
                case "ParentalGateCancel":
                    ParentalGateCancel.renderer.material.mainTexture = Resources.Load("Texture/UI/Purchase/btn_150x44_cancel_nor") as Texture2D;
                    HideParentalGate();
                break;
                case "ParentalGateIcon1":
                    ParentalGateIcon1.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_sun_focus") as Texture2D;
                    SoundController.PlaySound(SoundController.Wrong);
                    hit.transform.animation.Play();
                break;
                case "ParentalGateIcon2":
                    ParentalGateIcon2.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_wind_focus") as Texture2D;
                    SoundController.PlaySound(SoundController.Wrong);
                    hit.transform.animation.Play();
                break;
                // Icon3 reshuffles the boxes, so each try needs a fresh search, and counts one
                // right answer; the other icons leave checkCount unchanged.
                case "ParentalGateIcon3":
                    ParentalGateIcon3.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_snow_focus") as Texture2D;
                    SoundController.PlaySound(SoundController.Correct);
                    ShufleIcon();
                    checkCount++;
                break;
                case "ParentalGateIcon4":
                    ParentalGateIcon4.renderer.material.mainTexture = Resources.Load("Texture/UI/v0.1/Weather/wether_rain_focus") as Texture2D;
                    SoundController.PlaySound(SoundController.Wrong);
                    hit.transform.animation.Play();
                break;

            }

            // HideParentalGate reads checkCount before zeroing it, which is what lets this path
            // open the purchase step.
            if (checkCount == 5)
            {
                HideParentalGate();
            }
        }
    }

    /// <summary>
    /// Draws random values and rejects repeats to build an order of 0..3, then moves each box to
    /// the stored spot that order names. For example, the draws 2, 2, 0, 3, 1 keep 2, reject the
    /// second 2, then keep 0, 3 and 1. This gives [2,0,3,1], so box 1 goes to IconPos[2] and box 2
    /// to IconPos[0].
    /// </summary>
    void ShufleIcon()
    {
        int cnt = 0;
        int i = 0;
        for (i = 0; i < 4; )
        {
            // Random.Range with int arguments excludes the upper bound, so cnt is 0 to 3.
            cnt = Random.Range(0, 4);
            int j = 0;
            for (j = 0; j < i; j++)
            {
                if (_stringPosRand[j] == cnt)
                {
                    break;
                }
            }
            // j reaches i only when no earlier entry matched, so the draw is kept; otherwise the
            // same slot is tried again.
            if (i == j)
            {
                _stringPosRand[i] = cnt;
                i++;
            }
        }
        for (int i2 = 0; i2 < 4; i2++)
        {
            GameObject.Find("ParentalGateIconBox" + (i2 + 1)).transform.position = IconPos[_stringPosRand[i2]];
        }
    }

    /// <summary>
    /// Renderers and colliders are switched together, so every visible part can also be clicked,
    /// and the right-answer count restarts at zero on each show.
    /// </summary>
    void ShowParentalGate()
    {
        ParentalGateBG.transform.renderer.enabled = true;
        ParentalGateBG.transform.collider.enabled = true;
        BlackBG.renderer.enabled = true;
        BlackBG.collider.enabled = true;
        ParentalGateCancel.renderer.enabled = true;
        ParentalGateCancel.collider.enabled = true;
        ParentalGateIcon1.renderer.enabled = true;
        ParentalGateIcon1.collider.enabled = true;
        ParentalGateIcon2.renderer.enabled = true;
        ParentalGateIcon2.collider.enabled = true;
        ParentalGateIcon3.renderer.enabled = true;
        ParentalGateIcon3.collider.enabled = true;
        ParentalGateIcon4.renderer.enabled = true;
        ParentalGateIcon4.collider.enabled = true;
        ParentalGateText.renderer.enabled = true;
        check = true;

        checkCount = 0;

		StageManager.control2 = 1;
    }

    /// <summary>
    /// Cancel arrives here with fewer than five right answers, so only the fifth right answer leads
    /// to PurchaseShow; checkCount is zeroed afterwards either way.
    /// </summary>
    void HideParentalGate()
    {
        ParentalGateBG.transform.renderer.enabled = false;
        ParentalGateBG.transform.collider.enabled = false;
        BlackBG.renderer.enabled = false;
        BlackBG.collider.enabled = false;
        ParentalGateCancel.renderer.enabled = false;
        ParentalGateCancel.collider.enabled = false;
        ParentalGateIcon1.renderer.enabled = false;
        ParentalGateIcon1.collider.enabled = false;
        ParentalGateIcon2.renderer.enabled = false;
        ParentalGateIcon2.collider.enabled = false;
        ParentalGateIcon3.renderer.enabled = false;
        ParentalGateIcon3.collider.enabled = false;
        ParentalGateIcon4.renderer.enabled = false;
        ParentalGateIcon4.collider.enabled = false;
        ParentalGateText.renderer.enabled = false;
        check = false;

		StageManager.control2 = 0;

        if (checkCount == 5)
        {
            // DontRequireReceiver stops SendMessage from logging an error when no script on the
            // Onule object has PurchaseShow.
            _onuleBox.SendMessage("PurchaseShow", SendMessageOptions.DontRequireReceiver);
        }

        checkCount = 0;
    }
}
