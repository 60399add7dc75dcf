// Stand-in for Unity's engine (not rebuilt): a running coroutine of a MonoBehaviour.
using System;
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal float wakeTime;
		internal int wakeFrame;
		internal bool atEndOfFrame, done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Due(bool endOfFrame)
		{
			return !done && atEndOfFrame == endOfFrame && Host.frame >= wakeFrame && Time.time >= wakeTime;
		}

		internal void Resume()
		{
			try
			{
				done = !routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				done = true;
			}
			if (done)
				return;
			object wait = routine.Current;
			atEndOfFrame = wait is WaitForEndOfFrame;
			// Any other yield waits one frame here; Unity waits until a yielded Coroutine
			// finishes.
			wakeFrame = Host.frame + (atEndOfFrame ? 0 : 1);
			wakeTime = wait is WaitForSeconds w ? Time.time + w.seconds : 0f;
		}
	}
}
