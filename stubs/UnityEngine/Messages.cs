// Stand-in for Unity's engine (not rebuilt): calls a script's message by its name, public or not, as Unity does.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	static class Messages
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static MethodInfo Find(Type type, string name, object[] args)
		{
			return Search(type, name, args, false) ?? Search(type, name, args, true);
		}

		static MethodInfo Search(Type type, string name, object[] args, bool dropArgs)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Any))
				{
					if (m.Name == name && Fits(m.GetParameters(), args, dropArgs))
						return m;
				}
			}
			return null;
		}

		static bool Fits(ParameterInfo[] ps, object[] args, bool dropArgs)
		{
			if (ps.Length == 0)
				return args.Length == 0 || dropArgs;
			if (args.Length > ps.Length)
				return false;
			for (int i = 0; i < ps.Length; i++)
			{
				bool fits = i < args.Length ? ps[i].ParameterType.IsInstanceOfType(args[i]) : ps[i].HasDefaultValue;
				if (!fits)
					return false;
			}
			return true;
		}

		internal static bool Call(MonoBehaviour target, string name, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), name, args);
			if (m == null)
				return false;
			ParameterInfo[] ps = m.GetParameters();
			var values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				values[i] = i < args.Length ? args[i] : ps[i].DefaultValue;
			try
			{
				// Any message that returns an IEnumerator is started as a coroutine here, Update
				// and Awake included; Unity runs only some messages, such as Start, that way.
				if (m.Invoke(target, values) is IEnumerator routine)
					target.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static bool Broadcast(GameObject go, string name, params object[] args)
		{
			bool found = false;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !c.destroyed)
					found |= Call(mb, name, args);
			}
			return found;
		}
	}
}
