// Stand-in for Unity's engine (not rebuilt): the touch, as mouse button 0; the host sets it each frame.
namespace UnityEngine
{
	public static class Input
	{
		internal static bool down, held;

		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}
	}
}
