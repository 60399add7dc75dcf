// Replacement: iTween, the tweening library the menus use (move, scale and fade, linear motion).
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kept on the tweened object; runs at most one tween per kind, a new one replacing the running one.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo, easeInOutBack, linear }

	enum Kind { Move, Scale, Fade }

	class Tween
	{
		public Hashtable args;
		public bool started;
		public Vector3 start, end;
		public float time, delay, elapsed;
	}

	readonly Tween[] tweens = new Tween[3];

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args, true); }

	static void Launch(GameObject target, Kind kind, Hashtable args, bool from)
	{
		iTween host = target.GetComponent<iTween>();
		if (host == null)
			host = target.AddComponent<iTween>();
		Tween t = new Tween { args = args, time = Number(args, "time", 1f), delay = Number(args, "delay", 0f) };
		host.tweens[(int)kind] = t;
		if (from)
		{
			t.end = host.Read(kind);
			t.start = Target(kind, t.end, args);
			t.started = true;
			host.Write(kind, t.start);
		}
		else if (t.delay <= 0f)
			host.Begin(kind, t);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>
	/// The value the arguments name, axes they leave out kept from now (fade keeps alpha in x).
	/// </summary>
	static Vector3 Target(Kind kind, Vector3 now, Hashtable args)
	{
		if (kind == Kind.Fade)
			return new Vector3(Number(args, args.ContainsKey("alpha") ? "alpha" : "a", now.x), 0f, 0f);
		if (kind == Kind.Scale && args.ContainsKey("scale"))
			now = (Vector3)args["scale"];
		// A z argument is ignored and the current z kept, whereas iTween's MoveTo and ScaleTo also
		// take z.
		return new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), now.z);
	}

	void Begin(Kind kind, Tween t)
	{
		t.start = Read(kind);
		t.end = Target(kind, t.start, t.args);
		t.started = true;
	}

	void Update()
	{
		for (int i = 0; i < tweens.Length; i++)
		{
			if (tweens[i] != null && Step((Kind)i, tweens[i]))
				tweens[i] = null;
		}
	}

	bool Step(Kind kind, Tween t)
	{
		t.elapsed += Time.deltaTime;
		if (t.elapsed < t.delay)
			return false;
		if (!t.started)
			Begin(kind, t);
		// Progress is linear whatever easetype is given, while iTween eases by the named curve,
		// easeOutExpo by default.
		float k = t.time > 0f ? Math.Min(1f, (t.elapsed - t.delay) / t.time) : 1f;
		Write(kind, t.start + (t.end - t.start) * k);
		// No oncomplete message is sent when a tween ends, unlike iTween.
		return k >= 1f;
	}

	/// <summary>
	/// A hidden object lands where its tweens end, so the next From starts from its resting place.
	/// </summary>
	void OnDisable()
	{
		for (int i = 0; i < tweens.Length; i++)
		{
			if (tweens[i] == null)
				continue;
			if (!tweens[i].started)
				Begin((Kind)i, tweens[i]);
			Write((Kind)i, tweens[i].end);
			tweens[i] = null;
		}
	}

	Vector3 Read(Kind kind)
	{
		if (kind == Kind.Move)
			return transform.position;
		if (kind == Kind.Scale)
			return transform.localScale;
		return new Vector3(Tint().a, 0f, 0f);
	}

	void Write(Kind kind, Vector3 value)
	{
		if (kind == Kind.Move)
			transform.position = value;
		else if (kind == Kind.Scale)
			transform.localScale = value;
		else
			SetAlpha(value.x);
	}

	Color Tint()
	{
		GUITexture texture = GetComponent<GUITexture>();
		Image image = GetComponent<Image>();
		Text text = GetComponent<Text>();
		if (texture)
			return texture.color;
		if (image)
			return image.color;
		return text ? text.color : new Color(1f, 1f, 1f, 1f);
	}

	void SetAlpha(float alpha)
	{
		Color c = Tint();
		c.a = alpha;
		GUITexture texture = GetComponent<GUITexture>();
		Image image = GetComponent<Image>();
		Text text = GetComponent<Text>();
		if (texture)
			texture.color = c;
		else if (image)
			image.color = c;
		else if (text)
			text.color = c;
	}
}
