// Stand-in for Unity's engine (not rebuilt): the player loop, scene loading and input that the host program drives.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		class Timer
		{
			public float at;
			public MonoBehaviour owner;
			public Action action;
		}

		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static float Step = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Timer> timers = new List<Timer>();
		internal static bool building;
		internal static int frame;
		internal static string pendingScene;

		public static IEnumerable<GameObject> ActiveObjects()
		{
			return objects.FindAll(go => go.activeInHierarchy);
		}

		public static IDictionary<string, object> Prefs
		{
			get { return PlayerPrefs.values; }
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				Object.Destroy(go);
			timers.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Social.Reset();
			Time.time = 0;
			Time.timeScale = 1;
			pendingScene = null;
			Application.loadedLevelName = "";
			Touch(Vector3.zero, false);
		}

		public static void Build(Action builder)
		{
			int first = objects.Count;
			building = true;
			try
			{
				builder();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				WakeOwn(go);
		}

		public static void MakePrefab(GameObject go)
		{
			go.prefab = true;
		}

		public static void Load(string scene)
		{
			pendingScene = null;
			if (!Scenes.TryGetValue(scene, out Action builder))
			{
				Debug.LogError("Scene '" + scene + "' couldn't be loaded: it is not in the build.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null && !go.kept && !go.prefab)
					Object.Destroy(go);
			}
			Application.loadedLevelName = scene;
			Build(builder);
		}

		public static void Frame()
		{
			frame++;
			// deltaTime is always Step times timeScale, 1/30 second by default; Unity measures
			// each real frame instead.
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (!mb.started && mb.live)
				{
					mb.started = true;
					Messages.Call(mb, "Start");
				}
			}
			Each("Update");
			RunTimers();
			RunRoutines(false);
			Each("LateUpdate");
			RunRoutines(true);
			Input.down = false;
			if (pendingScene != null)
				Load(pendingScene);
		}

		public static void Touch(Vector3 position, bool held)
		{
			Input.mousePosition = position;
			Input.down = held && !Input.held;
			Input.held = held;
		}

		/// <summary>
		/// Only trigger receives the messages, both OnTriggerEnter and OnTriggerEnter2D, and other
		/// gains any missing 3D and 2D collider; Unity sends only the kind that matches the physics
		/// in use, and sends it to both objects.
		/// </summary>
		public static void Enter(GameObject trigger, GameObject other)
		{
			Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
			Collider2D collider2D = other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>();
			Messages.Broadcast(trigger, "OnTriggerEnter", collider);
			Messages.Broadcast(trigger, "OnTriggerEnter2D", collider2D);
		}

		public static void Leave(GameObject body, GameObject other)
		{
			// Only body hears OnCollisionExit here; Unity tells both objects of the contact.
			Messages.Broadcast(body, "OnCollisionExit", new Collision(other));
		}

		internal static void After(float delay, MonoBehaviour owner, Action action)
		{
			timers.Add(new Timer { at = Time.time + delay, owner = owner, action = action });
		}

		static void RunTimers()
		{
			List<Timer> due = timers.FindAll(t => t.at <= Time.time + 1e-4f);
			due.Sort((a, b) => a.at.CompareTo(b.at));
			foreach (Timer t in due)
			{
				timers.Remove(t);
				if (t.owner == null && !ReferenceEquals(t.owner, null))
					continue;
				t.action();
			}
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Coroutine co in routines.ToArray())
			{
				if (co.Due(endOfFrame) && routines.Contains(co))
					co.Resume();
			}
			routines.RemoveAll(co => co.done);
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			var live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour mb && mb.live)
						live.Add(mb);
				}
			}
			return live;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (mb.live && mb.started)
					Messages.Call(mb, message);
			}
		}

		static void WakeOwn(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !c.destroyed)
					mb.Wake();
			}
		}

		internal static void ActivationChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (building || was == now)
				return;
			if (now)
				Activate(go);
			else
				Deactivate(go);
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			WakeOwn(go);
			foreach (Transform child in go.transform)
				Activate(child.gameObject);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb)
					mb.Sleep();
			}
			foreach (Transform child in go.transform)
			{
				if (child.gameObject.activeSelf)
					Deactivate(child.gameObject);
			}
		}

		internal static void DestroyObject(GameObject go)
		{
			if (go.destroyed)
				return;
			if (go.activeInHierarchy)
				Deactivate(go);
			foreach (Transform child in go.transform)
				Object.Destroy(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}
	}
}
