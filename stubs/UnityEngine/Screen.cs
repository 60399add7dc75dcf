// Stand-in for Unity's engine (not rebuilt): the phone's screen, 1280 x 720.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}
}
