// Stand-in: the local player of the Play Games service stand-in (Social.localUser).
using System;

namespace UnityEngine
{
	/// Signing in always succeeds.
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
