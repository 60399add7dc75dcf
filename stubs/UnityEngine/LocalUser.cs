// Stand-in: the local player of the Play Games service stand-in (Social.localUser).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Signing in always succeeds.
	/// </summary>
	public class LocalUser
	{
		public bool authenticated { get; internal set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}
}
