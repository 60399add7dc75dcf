// Stand-in for Unity's engine (not rebuilt): the running application, an Android phone build.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}
	}
}
