using UnityEngine;

/// <summary>
/// Daily challenge page flag: a daily challenge level is being played.
/// </summary>
public class DailyChallangePage_BM : MonoBehaviour
{
	public static bool isDailyChalLevelPlaying;
}
