// Stand-in for Unity's engine (not rebuilt): the base of the game's scripts; the engine calls their messages by name.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public void Invoke(string methodName, float time)
		{
			if (Messages.Find(GetType(), methodName, new object[0]) == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Host.After(time, this, () => Messages.Call(this, methodName));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(this, routine);
			Host.routines.Add(co);
			co.Resume();
			return co;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			// A name with no such method throws here, where Unity logs that the coroutine couldn't
			// be started.
			return StartCoroutine((IEnumerator)Messages.Find(GetType(), methodName, new object[0]).Invoke(this, null));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal void Wake()
		{
			if (!gameObject.activeInHierarchy)
				return;
			if (!awoken)
			{
				awoken = true;
				Messages.Call(this, "Awake");
			}
			if (enabled && !live && gameObject.activeInHierarchy)
			{
				live = true;
				Messages.Call(this, "OnEnable");
			}
		}

		internal void Sleep()
		{
			Host.routines.RemoveAll(co => co.owner == this);
			if (!live)
				return;
			live = false;
			Messages.Call(this, "OnDisable");
		}

		internal override void EnabledChanged()
		{
			if (!awoken || !gameObject.activeInHierarchy)
				return;
			if (enabled && !live)
			{
				live = true;
				Messages.Call(this, "OnEnable");
			}
			else if (!enabled && live)
			{
				live = false;
				Messages.Call(this, "OnDisable");
			}
		}
	}
}
