// Stand-in: the rewarded-video kinds of the native ads plugin (not rebuilt).
/// Which reward a rewarded video hands back.
public enum RewardType_BigCode
{
	None,
	Coins,
	Unlock,
	WatchToResume,
	DoubleReward
}
