// Stand-in for Unity's engine (not rebuilt): the base of every engine object.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}

		internal Object CloneRaw()
		{
			return (Object)MemberwiseClone();
		}

		public static GameObject Instantiate(GameObject original)
		{
			return Instantiate(original, original.transform.position, original.transform.rotation);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			bool building = Host.building;
			Host.building = true;
			var map = new Dictionary<Object, Object>();
			GameObject copy;
			try
			{
				copy = Copy(original, null, map);
				foreach (Object o in map.Values)
					Remap(o, map);
			}
			finally
			{
				Host.building = building;
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy)
				Host.Activate(copy);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			// Copies keep the original's name; Unity appends (Clone) to the new root's name.
			var copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.rotation = original.transform.rotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				// MemberwiseClone copies every field, private ones too, and shares arrays with the
				// original; Unity copies only serialized fields, into new arrays.
				var clone = (Component)c.CloneRaw();
				if (clone is MonoBehaviour mb)
					mb.awoken = mb.live = mb.started = false;
				copy.Attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in original.transform)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			if (!(o is MonoBehaviour))
				return;
			for (System.Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.GetValue(o) is Object v && map.TryGetValue(v, out Object copy))
						f.SetValue(o, copy);
				}
			}
		}

		/// <summary>
		/// Destroys at once, so the object tests as null straight after; Unity defers destruction
		/// to the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				Host.DestroyObject(go);
			else if (obj is Component c && c.gameObject)
				c.gameObject.Detach(c);
			obj.destroyed = true;
		}

		public static void Destroy(Object obj, float t)
		{
			Host.After(t, null, () => Destroy(obj));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : (GameObject)target;
			Transform root = go.transform;
			while (root.parent != null)
				root = root.parent;
			root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.objects)
			{
				if (!go.activeInHierarchy)
					continue;
				T found = go.GetComponent<T>();
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
