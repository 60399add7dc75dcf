// Stand-in for Unity's engine (not rebuilt): a sound; no audio device is rebuilt.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name };
		}
	}
}
