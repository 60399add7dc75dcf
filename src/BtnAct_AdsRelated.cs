/*
 * Button callbacks that forward UI presses to the platform plugins: sign-in, more games, native
 * sharing, rating, purchases, achievements, leaderboards and rewarded videos. Other scripts reach
 * the instance through myScript, which is set in Awake.
 */
using UnityEngine;

public class BtnAct_AdsRelated : MonoBehaviour {
	public static BtnAct_AdsRelated myScript;

	void Awake()
	{
		myScript=this;
	}
	void Start()
	{
	}
	public void Call_Authenticate()
	{
		GooglePlayGamesHandler.Instance.SignIn(GooglePlayGamesHandler.SignInType.NONE);
		}
	public void Call_MoreGames()
	{
		if(MyAdsManager.myScript != null)
		{
			MyAdsManager.myScript.Check_MoreGamesLink();
		}
	}
	public void Call_FBLike()
	{
		PluginManager.Instance.NativeShare(NativeShare.COMMON);
	}
	public void Call_FbShare()
	{
		PluginManager.Instance.NativeShare(NativeShare.FACEBOOK);
	}
	public void Call_Feedback()
	{
	}
	public void Call_AchShow()
	{
		//Google play service Achievments Calling 
		if(Application.platform==RuntimePlatform.Android){
			// The native achievement and leaderboard screens open only on Android; on any other
			// platform the call just logs a line.
			Social.ShowAchievementsUI();
		}
		else
			print("Calling Achievements in PC");
	}
	public void Call_LbShow()
	{
		//Google play service LeaderBoard Calling 
		if(Application.platform==RuntimePlatform.Android){
			Social.ShowLeaderboardUI();
		}
		else
			print("Calling Achievements in PC");
	}
	public void Call_PromoCode()
	{
	}
	public void Call_RateGame()
	{
		PluginManager.Instance.RateUS();
		if(Menu_BikeMaster.instance)
		{
			Menu_BikeMaster.instance.CheckRateButton();
		}
	}
	public void Call_PuchaseCheck(int _value)
	{
		PluginManager.Instance.PurchaseProduct(_value,PluginManager.InAppPriceType.Normal);
	}
	public void Call_FBWithOutId()
	{
	}
	//For watch and earn and upgrade unlocks
	public void Call_RewardVideo(VideoType _videotype)
	{
		// Casts the enum to its integer and reuses the int overload, so only enum values whose
		// integers are 1 to 4 show an ad.
		Call_RewardVideo((int)_videotype);
	}
	public void Call_RewardVideo(int _videotype)
	{
		// 1 gives coins, 2 unlock, 3 watch-to-resume and 4 double reward; any other number matches
		// no case and shows nothing.
		switch(_videotype)
		{
		case 1:
			PluginManager.Instance.ShowRewardedVideoAd(RewardType_BigCode.Coins);
			break;
		case 2:
			PluginManager.Instance.ShowRewardedVideoAd(RewardType_BigCode.Unlock);
			break;
		case 3:
			PluginManager.Instance.ShowRewardedVideoAd(RewardType_BigCode.WatchToResume);
			break;
		case 4:
			PluginManager.Instance.ShowRewardedVideoAd(RewardType_BigCode.DoubleReward);
			break;
		}
	}
}
