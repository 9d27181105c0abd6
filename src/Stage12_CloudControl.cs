/*
 * Scrolls two clouds in a loop. Each frame, each cloud moves toward its end point by
 * Time.smoothDeltaTime units, about one unit per second. Once it is within 0.1 of that point in x
 * and y, it jumps back to its start. Cloud01 travels 21.835 units leftward and Cloud02 travels
 * 21.391 units rightward.
 */
using UnityEngine;

public class Stage12_CloudControl : MonoBehaviour
{
GameObject _cloud01, _cloud02;
/// <summary>
/// Start and end points share y and z, so each path is horizontal.
/// </summary>
Vector3 _cloud01StartPos, _cloud02StartPos, _cloud01EndPos, _cloud02EndPos;

void Start () 
{
	_cloud01 = GameObject.Find("Cloud01");
	_cloud02 = GameObject.Find("Cloud02");
	
	_cloud01StartPos = new Vector3(3.877f, 1.455f, -10);
	_cloud02StartPos = new Vector3(-17.218f, 2.937f, -10);
	
	_cloud01EndPos = new Vector3(-17.958f, 1.455f, -10);
	_cloud02EndPos = new Vector3(4.173f, 2.937f, -10);
}

void Update ()
{
	Cloud01Move ();
	Cloud02Move ();
}

void Cloud01Move()
{
	// Distance uses only x and y; the move keeps z at -10 from the start and end vectors.
	if(Vector2.Distance(_cloud01EndPos,_cloud01.transform.position) > 0.1f)
	{
		_cloud01.transform.position 
		= Vector3.MoveTowards(_cloud01.transform.position,_cloud01EndPos,Time.smoothDeltaTime);
	}
	else if(Vector2.Distance(_cloud01EndPos,_cloud01.transform.position) <= 0.1f)
	{
		_cloud01.transform.position = _cloud01StartPos;
	}
}

void Cloud02Move()
{
	if(Vector2.Distance(_cloud02EndPos,_cloud02.transform.position) > 0.1f)
	{
		_cloud02.transform.position 
		= Vector3.MoveTowards(_cloud02.transform.position,_cloud02EndPos,Time.smoothDeltaTime);
	}
	else if(Vector2.Distance(_cloud02EndPos,_cloud02.transform.position) <= 0.1f)
	{
		_cloud02.transform.position = _cloud02StartPos;
	}
}
}
