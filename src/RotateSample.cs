/*
 * Rocks this object a quarter turn about x and back forever, after 0.4 s.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		iTween.RotateBy( gameObject, iTween.Hash( "x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4 ) );
	}
}
