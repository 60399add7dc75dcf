// Stand-in: the native plugin for ads, billing, share, rating and toasts (not rebuilt); it prints what would show.
using UnityEngine;

/// <summary>
/// The native plugin: videos play to their end, billing answers unpaid unless a test sets purchasesPay.
/// </summary>
public class PluginManager : MonoBehaviour
{
	public enum InAppPriceType { Normal }

	public static PluginManager Instance;

	/// <summary>
	/// Set only by a test's own call: the store then pays.
	/// </summary>
	public bool purchasesPay;

	void Awake()
	{
		Instance = this;
	}

	public void PurchaseProduct(int id, InAppPriceType type)
	{
		if (!purchasesPay)
		{
			ShowToast("Purchase failed");
			return;
		}
		MyAdsManager.myScript.InAppSucces(id);
	}

	public void ShowRewardedVideoAd(RewardType_BigCode type)
	{
		Debug.Log("Rewarded video played to its end: " + type);
		switch (type)
		{
		case RewardType_BigCode.Coins:
			MyAdsManager.myScript.VideoSucces_WatchandEarn();
			break;
		case RewardType_BigCode.Unlock:
			MyAdsManager.myScript.VideoSucces_UpgradeUnlock();
			break;
		case RewardType_BigCode.WatchToResume:
			MyAdsManager.myScript.VideoSucces_ResumeGame();
			break;
		case RewardType_BigCode.DoubleReward:
			MyAdsManager.myScript.VideoSucces_DoubleReward();
			break;
		}
	}

	public void RequestInterstitial()
	{
		Debug.Log("Interstitial: requested");
	}

	public void ShowLevelFailedInterstitialAd()
	{
		Debug.Log("Interstitial: level failed");
	}

	public void ShowLevelCompletedInterstitialAd()
	{
		Debug.Log("Interstitial: level completed");
	}

	public void ShowSharePopUp()
	{
		Debug.Log("Share pop-up");
	}

	public void NativeShare(NativeShare kind)
	{
		Debug.Log("Native share: " + kind);
	}

	public void MoreGames()
	{
		Debug.Log("More games page");
	}

	public void ShowToast(string text)
	{
		Debug.Log("Toast: " + text);
	}

	public void RateUS()
	{
		Debug.Log("Store rating prompt: the player rates the game");
		GameDataHandler.Instance.GameData.isRated = true;
	}
}
