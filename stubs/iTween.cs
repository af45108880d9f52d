// Stand-in for iTween, the tween library: Hash, MoveTo, MoveFrom and FadeFrom as the game's scripts
// call them. A move runs on the object's x, y or z in a straight line, after "delay" seconds, over
// "time" seconds; the ease type is not followed. The stand-in engine draws nothing, so a fade has
// nothing to change, and the object ends as it started.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	Vector3 start, end;
	float elapsed, delay, time;
	bool begun;

	// Pairs each key with the value after it; keys match without regard to case.
	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { move (target, args, false); }

	// Starts the object at the given place and brings it back to where it stood.
	public static void MoveFrom (GameObject target, Hashtable args) { move (target, args, true); }

	public static void FadeFrom (GameObject target, Hashtable args) { }

	static void move (GameObject target, Hashtable args, bool from) {
		Vector3 here = target.transform.position, there = here;
		if (args.Contains ("x")) there.x = number (args["x"]);
		if (args.Contains ("y")) there.y = number (args["y"]);
		if (args.Contains ("z")) there.z = number (args["z"]);
		var tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.end = from ? here : there;
		tween.delay = number (args["delay"]);
		tween.time = number (args["time"]);
		if (from) target.transform.position = there;
	}

	static float number (object value) { return value == null ? 0 : Convert.ToSingle (value); }

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) {
			begun = true;
			start = transform.position;
		}
		float done = time <= 0 ? 1 : Math.Min (1, (elapsed - delay) / time);
		var position = transform.position;
		if (args.Contains ("x")) position.x = start.x + (end.x - start.x) * done;
		if (args.Contains ("y")) position.y = start.y + (end.y - start.y) * done;
		if (args.Contains ("z")) position.z = start.z + (end.z - start.z) * done;
		transform.position = position;
		if (done >= 1) enabled = false;
	}
}
