// Stand-in for Unity's engine (not rebuilt): a coroutine waits for the end of the frame.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame
	{
	}
}
