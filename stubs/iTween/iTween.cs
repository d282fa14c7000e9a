// A small replacement of the iTween tween plugin, not its code: MoveBy and MoveTo move an object linearly
// over its time on the stand-in's clock (after its delay), then send oncomplete to oncompletetarget.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear }

	private Hashtable args;
	private bool by;
	private float elapsed, done;
	private Vector3[] points;

	public static void MoveBy(GameObject target, Hashtable args) { launch(target, args, true); }
	public static void MoveTo(GameObject target, Hashtable args) { launch(target, args, false); }

	public static void Stop(GameObject target) {
		foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	public static Hashtable Hash(params object[] args) {
		var table = new Hashtable();
		for (var i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	private static void launch(GameObject target, Hashtable args, bool by) {
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.by = by;
	}

	private float number(string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f;

	private void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < number("delay") - 1e-4f) return;
		if (points == null) begin();
		var time = number("time");
		// A missing time finishes the move at once in this stub, where iTween defaults to one
		// second. Every move here is linear whatever the easetype, while iTween's default ease is
		// easeOutExpo.
		var f = time <= 0f ? 1f : Math.Min(1f, (elapsed - number("delay")) / time);
		if (by) {
			transform.position = transform.position + points[0] * (f - done);
		} else {
			transform.position = along(f);
		}
		done = f;
		if (f < 1f - 1e-4f) return;
		Destroy(this);
		var target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
		if (args.ContainsKey("oncomplete")) target.SendMessage((string)args["oncomplete"]);
	}

	// MoveBy: the amount; MoveTo: from here through the path, or to x, y, z where given
	private void begin() {
		var here = transform.position;
		if (by) {
			points = new[] { new Vector3(number("x"), number("y"), number("z")) };
		} else if (args.ContainsKey("path")) {
			points = new[] { here }.Concat((Vector3[])args["path"]).ToArray();
		} else {
			var to = new Vector3(args.ContainsKey("x") ? number("x") : here.x, args.ContainsKey("y") ? number("y") : here.y, args.ContainsKey("z") ? number("z") : here.z);
			points = new[] { here, to };
		}
	}

	private Vector3 along(float f) {
		var lengths = points.Skip(1).Select((p, i) => length(p + points[i] * -1f)).ToArray();
		var left = f * lengths.Sum();
		for (var i = 0; i < lengths.Length; i++) {
			if (left <= lengths[i] && lengths[i] > 0f) return points[i] + (points[i + 1] + points[i] * -1f) * (left / lengths[i]);
			left -= lengths[i];
		}
		return points[points.Length - 1];
	}

	private static float length(Vector3 v) => MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
}
