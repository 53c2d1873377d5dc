// Stand-in for the iTween library: there are no frames to play a tween on, so each applies its end value at once;
// time, delay, easing and loops are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		var table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	static Vector3 Apply (Vector3 v, Hashtable args, bool by, float scale = 1)
	{
		float Get (string axis, float old) => args.ContainsKey (axis) ? (by ? old : 0) + Convert.ToSingle (args[axis]) * scale : old;
		return new Vector3 (Get ("x", v.x), Get ("y", v.y), Get ("z", v.z));
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.transform.position = Apply (target.transform.position, args, false);
	}

	public static void MoveBy (GameObject target, Hashtable args)
	{
		target.transform.position = Apply (target.transform.position, args, true);
	}

	// amounts are turns: x 0.25 is 90 degrees
	public static void RotateBy (GameObject target, Hashtable args)
	{
		target.transform.eulerAngles = Apply (target.transform.eulerAngles, args, true, 360);
	}
}
