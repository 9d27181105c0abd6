/*
 * Runs a drag-and-drop puzzle in which eight blocks, Block01 to Block08, must be dropped on the
 * matching LocationBlock01 to LocationBlock08. Update sends press, hold and release to MouseDown,
 * Mouse and MouseUp. These share _selectBlock (0 for none, else the block index plus 1) and
 * tempBlockPos. MouseDown picks the block under the pointer, Mouse drags it, and MouseUp either
 * snaps it onto its slot and counts it in blockState or returns it. The eighth correct drop, with
 * Stage11InterAction.ZoomState at 0, sends CameraControl2 to OnuleBox and zeroes
 * OnuleController.playerControl.
 */
using UnityEngine;

public class miniGameTest2 : MonoBehaviour 
{
/// <summary>
/// Static, so there is one shared pair of arrays. Start fills slot i with the name "Block0" plus i
/// + 1, which holds for one-digit numbers only.
/// </summary>
public	static GameObject[] _block;
public	static GameObject[] _blockLocation;
private Ray ray;
private RaycastHit hit;
private Vector3 tempBlockPos;
private Vector3 _screenPos;
/// <summary>
/// Holds 0 to 7, reordered in place by RandNum.
/// </summary>
private int[] _randNum;
private Vector2[] _blockSocket;
private int tempNum;
private int tempRand;
private int _selectBlock;
/// <summary>
/// Counts correct drops for the completion check in MouseUp.
/// </summary>
private int blockState;
private GameObject textBox, _onule;

void Start () 
{
	_block = new GameObject[8];
	_blockLocation = new GameObject[8];
	_blockSocket = new Vector2[8];
	_randNum = new int[8];
	textBox = GameObject.Find("Plan");
	_onule = GameObject.Find("OnuleBox");

	for(int i=0; i<8; i++)
	{
		_block[i] = GameObject.Find("Block0"+(i+1));
		_blockLocation[i] = GameObject.Find("LocationBlock0"+(i+1));
	}

	tempBlockPos = new Vector3(0,0,0);
	_screenPos = new Vector3(0,0,0);

	_selectBlock = 0;
	blockState = 0;

	_blockSocket[0] = new Vector2(3.642062f, -1.90687f);
	_blockSocket[1] = new Vector2(1.805652f, -1.90721f);
	_blockSocket[2] = new Vector2(3.206116f, -2.01156f);
	_blockSocket[3] = new Vector2(2.093468f, -2.0557f);
	_blockSocket[4] = new Vector2(0.945778f, -2.02802f);
	_blockSocket[5] = new Vector2(2.556221f, -1.9216f);
	_blockSocket[6] = new Vector2(3.833713f, -2.10537f);
	_blockSocket[7] = new Vector2(0.239212f, -1.94499f);

	for(int i=0; i<8; i++)
		_randNum[i] = i;
}

void Update () 
{
	if(Input.GetMouseButtonDown(0))
	{
		MouseDown();
	}
	// GetMouseButton is also true on the press frame, so a picked block starts following the
	// pointer in that same frame.
	if(Input.GetMouseButton(0))
	{
		Mouse();
	}
	if(Input.GetMouseButtonUp(0))
	{
		MouseUp();
	}
}

void ShowBlock()
{
	for(int i=0; i<8; i++)
	{
		_block[i].collider.enabled = true;
		_blockLocation[i].collider.enabled = true;
	}
	// Block04 keeps its collider off, so it cannot be picked up after this call.
	_block[3].collider.enabled = false;
}

void HideBlock()
{
	for(int i=0; i<8; i++)
	{
		_block[i].collider.enabled = false;
		_blockLocation[i].collider.enabled = false;
	}
}

/// <summary>
/// Fisher-Yates shuffle. Random.Range with ints excludes its max, so pass a swaps slot 7 - a with a
/// random slot from 0 to 7 - a. Pass 0 picks from 0 to 7 for slot 7, and pass 7 swaps slot 0 with
/// itself.
/// </summary>
void RandNum()
{
	for(int a=0; a<8; a++)
	{
		tempRand = Random.Range(0,8-a);
		tempNum = _randNum[(8-a)-1];
		_randNum[(8-a)-1] = _randNum[tempRand];
		_randNum[tempRand] = tempNum;
	}
} 

void MouseDown()
{
	ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

	if(Physics.Raycast(ray, out hit, Mathf.Infinity))
	{
		switch(hit.transform.name)
		{
		case("Block01"):
			tempBlockPos = _block[0].transform.position;
			_selectBlock = 1;
			// The picked block's collider goes off so the drag and release raycasts pass through
			// it to whatever is underneath.
			_block[0].transform.collider.enabled = false;
			break;
			
		case("Block02"):
			tempBlockPos = _block[1].transform.position;
			_selectBlock = 2;
			_block[1].transform.collider.enabled = false;
			break;
			
		case("Block03"):
			tempBlockPos = _block[2].transform.position;
			_selectBlock = 3;
			_block[2].transform.collider.enabled = false;
			break;
			
		case("Block04"):
			tempBlockPos = _block[3].transform.position;
			_selectBlock = 4;
			_block[3].transform.collider.enabled = false;
			break;
			
		case("Block05"):
			tempBlockPos = _block[4].transform.position;
			_selectBlock = 5;
			_block[4].transform.collider.enabled = false;
			break;
			
		case("Block06"):
			tempBlockPos = _block[5].transform.position;
			_selectBlock = 6;
			_block[5].transform.collider.enabled = false;
			break;
			
		case("Block07"):
			tempBlockPos = _block[6].transform.position;
			_selectBlock = 7;
			_block[6].transform.collider.enabled = false;
			break;
			
		case("Block08"):
			tempBlockPos = _block[7].transform.position;
			_selectBlock = 8;
			_block[7].transform.collider.enabled = false;
			break;
		}
	}
}

void Mouse()
{
	ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
	
	// The block moves only while the ray hits some collider, so over empty space it stays put.
	if(Physics.Raycast(ray, out hit, Mathf.Infinity))
	{
		// Only x and y of this point are used; each block keeps its own z.
		_screenPos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
		switch(_selectBlock)
		{
		case(1):
			// Each block has its own offset from the pointer: at world point (1.0, -2.0), Block01
			// goes to (0.8, -1.8) and Block05 to (0.4, -1.7).
			_block[0].transform.position = new Vector3(_screenPos.x - 0.2f, _screenPos.y+0.2f, _block[0].transform.position.z);
			break;
			
		case(2):
			_block[1].transform.position = new Vector3(_screenPos.x - 0.2f, _screenPos.y+0.2f, _block[1].transform.position.z);
			break;
			
		case(3):
			_block[2].transform.position = new Vector3(_screenPos.x - 0.2f, _screenPos.y+0.3f, _block[2].transform.position.z);
			break;
			
		case(4):
			_block[3].transform.position = new Vector3(_screenPos.x - 0.2f, _screenPos.y+0.3f, _block[3].transform.position.z);
			break;
			
		case(5):
			_block[4].transform.position = new Vector3(_screenPos.x - 0.6f, _screenPos.y+0.3f, _block[4].transform.position.z);
			break;
			
		case(6):
			_block[5].transform.position = new Vector3(_screenPos.x - 0.4f, _screenPos.y+0.3f, _block[5].transform.position.z);
			break;
			
		case(7):
			_block[6].transform.position = new Vector3(_screenPos.x - 0.2f, _screenPos.y+0.3f, _block[6].transform.position.z);
			break;
			
		case(8):
			_block[7].transform.position = new Vector3(_screenPos.x - 0.3f, _screenPos.y+0.4f, _block[7].transform.position.z);
			break;
		}
	}
} 

void MouseUp()
{
	ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
	
	// If the release ray hits nothing, none of this runs. The block stays where it was dragged
	// with its collider off, and _selectBlock keeps its value.
	if(Physics.Raycast(ray, out hit, Mathf.Infinity))
	{
		switch(_selectBlock)
		{
		case(1):
			// A drop counts only when the collider under the pointer is this block's own slot,
			// here and in each case below. The snapped block keeps its collider off, so it cannot
			// be picked again until ShowBlock turns it back on.
			if(hit.transform.name == "LocationBlock01")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[0].transform.position = _blockLocation[0].transform.position;
				blockState ++;
			}
			else
			{
				// A miss returns the block to where it was picked up and makes it pickable again.
				_block[0].transform.position = tempBlockPos;
				_block[0].transform.collider.enabled = true;
			}
			break;
			
		case(2):
			if(hit.transform.name == "LocationBlock02")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[1].transform.position = _blockLocation[1].transform.position;
				blockState ++;
			}
			else
			{
				_block[1].transform.position = tempBlockPos;
				_block[1].transform.collider.enabled = true;
			}
			break;
			
		case(3):
			if(hit.transform.name == "LocationBlock03")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[2].transform.position = _blockLocation[2].transform.position;
				blockState ++;
			}
			else
			{
				_block[2].transform.position = tempBlockPos;
				_block[2].transform.collider.enabled = true;
			}
			break;
			
		case(4):
			if(hit.transform.name == "LocationBlock04")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[3].transform.position = _blockLocation[3].transform.position;
				blockState ++;
			}
			else
			{
				_block[3].transform.position = tempBlockPos;
				_block[3].transform.collider.enabled = true;
			}
			break;
			
		case(5):
			if(hit.transform.name == "LocationBlock05")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[4].transform.position = _blockLocation[4].transform.position;
				blockState ++;
			}
			else
			{
				_block[4].transform.position = tempBlockPos;
				_block[4].transform.collider.enabled = true;
			}
			break;
			
		case(6):
			if(hit.transform.name == "LocationBlock06")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[5].transform.position = _blockLocation[5].transform.position;
				blockState ++;
			}
			else
			{
				_block[5].transform.position = tempBlockPos;
				_block[5].transform.collider.enabled = true;
			}
			break;
			
		case(7):
			if(hit.transform.name == "LocationBlock07")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[6].transform.position = _blockLocation[6].transform.position;
				blockState ++;
			}
			else
			{
				_block[6].transform.position = tempBlockPos;
				_block[6].transform.collider.enabled = true;
			}
			break;
			
		case(8):
			if(hit.transform.name == "LocationBlock08")
			{
				SoundController.PlaySound(SoundController.BlockSet);
				_block[7].transform.position = _blockLocation[7].transform.position;
				blockState ++;
			}
			else
			{
				_block[7].transform.position = tempBlockPos;
				_block[7].transform.collider.enabled = true;
			}
			break;
		}

		// blockState counts correct drops only; completion also needs ZoomState 0, so a later
		// release completes it if the zoom was still on. It then moves past 8, so it fires once.
		if(blockState == 8 && Stage11InterAction.ZoomState == 0)
		{
			blockState ++;
			_onule.SendMessage("CameraControl2", SendMessageOptions.DontRequireReceiver);
			OnuleController.playerControl = 0;
			SoundController.PlaySound(SoundController.MiniGameComplete);
		}

		// Clearing the selection stops Mouse from moving the block.
		_selectBlock = 0;
	}
}
}
