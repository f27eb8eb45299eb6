// Stand-in for the outside tween kit: ScaleTo, ScaleFrom, MoveTo and LookTo move the object's scale,
// position or rotation to the target over "time" after "delay" (in real time with "ignoretimescale"),
// then send "oncomplete" to "oncompletetarget" (or the object). Ease and loop types are taken as linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Scale, Position, Rotation }

	Kind kind;
	Hashtable args;
	Vector3 from, to;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd number of arguments silently drops the last one here, unlike iTween, which logs
		// an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, true); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Position, args, false); }
	public static void LookTo(GameObject target, Vector3 looktarget, float time)
	{
		Launch(target, Kind.Rotation, Hash("looktarget", looktarget, "time", time), false);
	}

	static void Launch(GameObject target, Kind kind, Hashtable args, bool reverse)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		Vector3 current = tween.Value();
		Vector3 given = args.ContainsKey("looktarget")
			? Quaternion.LookRotation((Vector3)args["looktarget"] - target.transform.position).eulerAngles
			: new Vector3(Number("x", current.x), Number("y", current.y), Number("z", current.z));
		tween.from = reverse ? given : current;
		tween.to = reverse ? current : given;
		if (reverse) tween.Set(given);

		float Number(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }
	}

	float Arg(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

	Vector3 Value()
	{
		bool local = args.ContainsKey("isLocal") && (bool)args["isLocal"];
		return kind == Kind.Scale ? transform.localScale
			: kind == Kind.Rotation ? transform.eulerAngles
			: local ? transform.localPosition : transform.position;
	}

	void Set(Vector3 v)
	{
		bool local = args.ContainsKey("isLocal") && (bool)args["isLocal"];
		if (kind == Kind.Scale) transform.localScale = v;
		else if (kind == Kind.Rotation) transform.rotation = Quaternion.Euler(v.x, v.y, v.z);
		else if (local) transform.localPosition = v;
		else transform.position = v;
	}

	void Update()
	{
		bool realTime = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
		elapsed += realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = (elapsed - Arg("delay", 0)) / Mathf.Max(Arg("time", 1), 1e-4f);
		if (t < 0) return;
		Set(kind == Kind.Rotation
			? new Vector3(Mathf.LerpAngle(from.x, to.x, t), Mathf.LerpAngle(from.y, to.y, t), Mathf.LerpAngle(from.z, to.z, t))
			: Vector3.Lerp(from, to, t));
		if (t < 1) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
		{
			GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			receiver.SendMessage((string)args["oncomplete"]);
		}
	}
}
