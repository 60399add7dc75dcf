using UnityEngine;

/// <summary>
/// Daily challenge flag: a challenge is on offer.
/// </summary>
public class DailyChallengeTimer : MonoBehaviour
{
	public static bool DailyChallangeActive;
}
