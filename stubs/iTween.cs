// Stand-in for the iTween plugin: each tween is an iTween component on its target that moves,
// scales or turns it over time with Time.deltaTime and removes itself when done (a ping-pong
// loop goes on); a disabled iTween component pauses. Axes that a call leaves out keep their value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	public enum LoopType
	{
		none,
		pingPong
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate
	}

	Kind kind;
	bool local, pingPong;
	float time, elapsed;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, args, Kind.Move);

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, args, Kind.Scale);

	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, args, Kind.Rotate);

	static void Launch (GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = kind != Kind.Move || args ["islocal"] is true;
		tween.time = Convert.ToSingle (args ["time"] ?? 1f);
		tween.pingPong = args ["looptype"] is LoopType.pingPong;
		tween.from = tween.value;
		Vector3 to = args ["position"] is Vector3 p ? p : tween.from;
		to.x = args ["x"] == null ? to.x : Convert.ToSingle (args ["x"]);
		to.y = args ["y"] == null ? to.y : Convert.ToSingle (args ["y"]);
		to.z = args ["z"] == null ? to.z : Convert.ToSingle (args ["z"]);
		tween.to = to;
	}

	Vector3 value {
		get => kind == Kind.Scale ? transform.localScale : kind == Kind.Rotate ? transform.eulerAngles : local ? transform.localPosition : transform.position;
		set {
			if (kind == Kind.Scale)
				transform.localScale = value;
			else if (kind == Kind.Rotate)
				transform.eulerAngles = value;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Math.Min (1, elapsed / time);
		value = Vector3.Lerp (from, to, t);
		if (t < 1)
			return;
		if (pingPong) {
			(from, to) = (to, from);
			elapsed = 0;
		} else
			Destroy (this);
	}
}
