/*
 * Exposes the last awakened instance through obj; each Play call sets the chosen source's clip by
 * index and its volume, then restarts it, and the stop calls halt the music or the bike source.
 */
using UnityEngine;

/// <summary>
/// Plays and stops the game's clips on its AudioSources.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager obj;
	public AudioSource bgmSource, source1, source3, bikeSource;
	public AudioClip[] source1Clips, source3Clips;

	void Awake()
	{
		obj = this;
	}

	public void StopBgM()
	{
		bgmSource.Stop();
	}

	public void PlaySource1Clip(int clip, float volume)
	{
		// An index outside source1Clips throws before the source changes.
		source1.clip = source1Clips[clip];
		source1.volume = volume;
		source1.Play();
	}

	public void PlaySource3Clip(int clip, float volume, string text)
	{
		source3.clip = source3Clips[clip];
		source3.volume = volume;
		source3.Play();
	}

	public void stopBikeSound()
	{
		bikeSource.Stop();
	}
}
