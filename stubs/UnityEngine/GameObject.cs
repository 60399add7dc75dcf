// Stand-in for Unity's engine (not rebuilt): an object of the scene with its components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept;
		bool active = true;

		/// <summary>
		/// Any string is accepted as a tag here; Unity throws for a tag the project does not
		/// define.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed)
					return false;
				Transform parent = transform.parent;
				return parent == null ? !prefab : parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			Host.ActivationChanged(this, was);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		internal void Detach(Component c)
		{
			if (c is MonoBehaviour mb)
				mb.Sleep();
			components.Remove(c);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found)
					return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !Host.building)
				mb.Wake();
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
			{
				// Names match whole here; Unity reads a name containing '/' as a hierarchy path.
				if (go.name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			if (!Messages.Broadcast(this, methodName, args))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
