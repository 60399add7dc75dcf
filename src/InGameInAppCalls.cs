/*
 * Routes a successful rewarded video to the right screen. DoubleReward goes to the results screen
 * registered through LevelCompleteReference, and WatchToResume goes to the fail panel set in the
 * scene; other reward types do nothing.
 */
using UnityEngine;

/// <summary>
/// Hands rewarded-video results to the results or fail screen.
/// </summary>
public class InGameInAppCalls : MonoBehaviour
{
	public static InGameInAppCalls instance;
	public LevelFail_BikeMaster levelFailRef;
	LevelComplte_BikeMaster levelComplete;

	void Awake()
	{
		instance = this;
	}

	public void LevelCompleteReference(LevelComplte_BikeMaster screen)
	{
		levelComplete = screen;
	}

	public void ReturnWatchRewardVideoSuccess(RewardType_BigCode type)
	{
		// LevelCompleteReference must have been called first, or levelComplete is null here.
		if (type == RewardType_BigCode.DoubleReward)
		{
			levelComplete.DoubleReward();
		}
		else if (type == RewardType_BigCode.WatchToResume)
		{
			levelFailRef.ResumeFromSave();
		}
	}
}
