// Stand-in for Unity's engine (not rebuilt): game time, advanced by the host's frames.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time;
		public static float deltaTime;
	}
}
