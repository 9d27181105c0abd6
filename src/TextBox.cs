/*
 * Runs a dialogue box that moves forward and opens with a five-frame texture animation on the
 * CallAnimation message, then reveals the text child chosen by _textCnt. Clicking the box pushes
 * it back, returns player control, hides that text, disables the collider and advances _textCnt;
 * in stage 3 the click also chains the other boxes.
 */
using UnityEngine;
using System.Collections;

public class TextBox : MonoBehaviour
{
    private bool _touchText;
    GameObject _jangSang;
    GameObject _jangSangText;
    GameObject _onuleText;

    private Ray ray;
    private RaycastHit hit;
    private int _textCnt;

    void Start()
    {
        _textCnt = 0;
        _touchText = false;
        _jangSang = GameObject.FindWithTag("JangSang");
        _jangSangText = GameObject.FindWithTag("Stage3_JangSangTextBox");
        _onuleText = GameObject.FindWithTag("Stage3_OnuleTextBox");
    }
    void Update()
    {
        // _touchText is never cleared after the first opening; the disabled collider is what stops
        // further clicks until the box reopens.
        if(_touchText && Input.GetMouseButtonDown(0))
        {
            ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit, Mathf.Infinity) && hit.transform == transform)
            {
                Debug.Log("delete check");
                transform.position = new Vector3(transform.position.x, transform.position.y, 10f);
                OnuleController.playerControl = 0;
                if (StageManager.StageInfo == 3)
                {
                    // Stage 3 order: the first Onule click opens the JangSang box, the first
                    // JangSang click starts the goat animation, and the second JangSang click
                    // reopens the Onule box.
                    if (transform.tag == "Stage3_OnuleTextBox" && _textCnt < 1)
                    {
                        _jangSangText.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                    }
                    if (transform.tag == "Stage3_JangSangTextBox" && _textCnt == 0)
                    {
                        _jangSang.SendMessage("CallGoatAni", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (transform.tag == "Stage3_JangSangTextBox" && _textCnt == 1)
                    {
                        _onuleText.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
                    }
                }

                // Child names are built from the counter; for example, a _textCnt of 1 selects
                // TextMesh01.
                transform.FindChild("TextMesh0" + _textCnt).renderer.enabled = false;
                transform.collider.enabled = false;
                _textCnt++;
            }
            
        }
    }

    void CallAnimation()
    {
        OnuleController.playerControl = 1;
        StartCoroutine(TextBoxAni());

    }

    IEnumerator TextBoxAni()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, -13);
        transform.renderer.enabled = true;
        // Offsets 0 to -0.8 step down the texture in fifths; after the last frame's wait, the name
        // and text appear.
        for(int i = 0; i < 5; i ++)
        {
            transform.renderer.material.mainTextureOffset = new Vector2(0, -0.2f * i);
            yield return new WaitForSeconds(0.1f);
            if(i == 4)  
            {
                transform.FindChild("Name").renderer.enabled = true;
                switch (StageManager.StageInfo)
                {
                    case 3:
                        ChangeTextBox3();
                        break;
                    default:
                        break;
                }
                _touchText = true;

            }
        }

    }

    void ChangeTextBox3()
    {
        // Only counts 0 and 1 reveal text and re-enable the collider; from 2 on, the box opens
        // empty and cannot be clicked.
        switch (_textCnt)
        {
            case 0:
                transform.FindChild("TextMesh0" + _textCnt).renderer.enabled = true;
                transform.collider.enabled = true;
                break;
            case 1:
                transform.FindChild("TextMesh0" + _textCnt).renderer.enabled = true;
                transform.collider.enabled = true;
                break;
            default:
                break;
        }
    }
}
