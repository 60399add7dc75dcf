// Stand-in: the rewarded-video kinds of the native ads plugin (not rebuilt).
/// <summary>
/// Which reward a rewarded video hands back.
/// </summary>
public enum RewardType_BigCode
{
	None,
	Coins,
	Unlock,
	WatchToResume,
	DoubleReward
}
