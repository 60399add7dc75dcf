// Stand-in for Unity's engine (not rebuilt): the platform the game runs on.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android
	}
}
