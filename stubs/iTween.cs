// Small working replacement for iTween, the tween library the game calls, not the library itself:
// Hash, MoveTo and RotateBy, linear, with "loopType" pingPong and "onComplete". A tween is a component
// of the object it moves, so it ends with that object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool rotate;
	Vector3 from, to;
	float time, elapsed;

	// Keys in any case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[((string)args[i]).ToLower()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 to = args.Contains("position") ? (Vector3)args["position"] : target.transform.position;
		if (args.Contains("x"))
			to.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y"))
			to.y = Convert.ToSingle(args["y"]);
		Launch(target, args, false, target.transform.position, to);
	}

	// "y" in whole turns.
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.eulerAngles;
		Launch(target, args, true, from, new Vector3(from.x, from.y + 360 * Convert.ToSingle(args["y"]), from.z));
	}

	static void Launch(GameObject target, Hashtable args, bool rotate, Vector3 from, Vector3 to)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotate = rotate;
		tween.from = from;
		tween.to = to;
		tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1;
	}

	// A pingPong tween turns back at the end of each leg and calls onComplete there; a plain one calls it once and ends.
	void Update()
	{
		elapsed += Time.deltaTime;
		Vector3 now = Vector3.Lerp(from, to, elapsed / time);
		if (rotate)
			transform.eulerAngles = now;
		else
			transform.position = now;
		if (elapsed < time)
			return;
		if ("pingPong".Equals(args["looptype"]))
		{
			(from, to) = (to, from);
			elapsed = 0;
		}
		else
			Destroy(this);
		if (args.Contains("oncomplete"))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
	}
}
