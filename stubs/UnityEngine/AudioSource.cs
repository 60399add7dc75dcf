// Stand-in for Unity's engine (not rebuilt): plays a clip by printing its name, as no audio device is rebuilt.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Sound: " + clip.name + " at volume " + volume);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
