/*
 * Hub between game code and the ad, purchase and Google Play plugins. It skips interstitials once
 * no-ads is owned and turns purchase IDs into level, upgrade or coin unlocks. It also credits
 * coins, shows toasts and passes rewarded-video results to whichever game screen is present. Other
 * scripts reach it through myScript, which is set in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MyAdsManager : MonoBehaviour
{

	public static MyAdsManager myScript;
	public PopUpTypes PopUpType;
	public enum PopUpTypes
	{
		Native,
		Design
	}

	/// <summary>
	/// TotalCoins is copied in Start and used as the PlayerPrefs key in Get_Coins.
	/// </summary>
	public static string  TotalCoins, IsDiscPurhcased;
	[HideInInspector]
	public string TextMsg_Discount;
	
	public static bool Is_OnlyOnce;


	void Awake ()
	{
		myScript = this;
	}
	void OnEnable()
	{
	}
	void OnDisable()
	{
	}
	
	public void OnGoogleAuthenticationResponse(bool isSuccess)
	{
		if (Menu_BikeMaster.instance) {
			Menu_BikeMaster.instance.changeSignInSkin ();
		}
	}
	
	void Start ()
	{
		TotalCoins = PlayerPrefManager.totalCoinsHave;
	}
	#region GooglePlayManager partCode
	#endregion
	#region Clicks
	public void Check_MoreGamesLink()
	{
		PluginManager.Instance.MoreGames();
	}
	#endregion
	public void MenuAd (int CurrentLevel)
	{
		if(Application.platform==RuntimePlatform.Android)
		{
			// The FirstTime key limits the automatic sign-in attempt to the first Android menu
			// visit while that key persists.
			if(!PlayerPrefs.HasKey("FirstTime"))
			{
				Call_GPAuthenticate();
				PlayerPrefs.SetString("FirstTime","Done");
			}

			// One second later, the discount text is shown as a toast if one has been set.
			Invoke("Check_DiscountPopUp",1f);

		}
	}

	void Check_DiscountPopUp()
	{
		if (!string.IsNullOrEmpty(TextMsg_Discount))
			ShowToastMsg(TextMsg_Discount);
	}

	public void Set_DiscountText(Text _text)
	{
	}
	public void IngameAd (int CurrentLevel)
	{
		PluginManager.Instance.RequestInterstitial();		
	}
	public void LevelCompAd (int CurrentLevel)
	{
		
		// Interstitials are skipped once the no-ads purchase is recorded in the game data.
		if ( PluginManager.Instance && !GameDataHandler.Instance.GameData.NoadsPurchased ) {
			PluginManager.Instance.ShowLevelCompletedInterstitialAd();
		}
	}
	public void LevelFailAd (int CurrentLevel)
	{
		if ( PluginManager.Instance && !GameDataHandler.Instance.GameData.NoadsPurchased ) {
			PluginManager.Instance.ShowLevelFailedInterstitialAd();
		}
	}
	#region GPlus_Authentication (ClickCall)
	public void Call_GPAuthenticate ()
	{
		// A sign-in starts only when the player is not signed in, so a signed-in player is not
		// prompted again.
		if (!GooglePlayGamesHandler.Instance.isSignIn) {
			GooglePlayGamesHandler.Instance.SignIn(GooglePlayGamesHandler.SignInType.NONE);
		}
	}
	public static void ShowGPlusBtn ()
	{
	}
	//For Iinactive HiGPlus btn
	public static void HideGPlusBtn ()
	{
	}
	#endregion
	#region All_InApp's
	
	public void InAppPacks_Succes (int CoinsCount)
	{
		Add_Coins (CoinsCount);
		UpdateInGameCoinText ();
		CheckInAppBtns ();
	}
	
	public void UnlockAll_Levels ()
	{
		// The store page takes priority, and the store button handler is used only when no store
		// page exists; the buttons are re-checked afterwards either way.
		if (StorePage_BM.Instance) {
			StorePage_BM.Instance.unlockalllevels();
		}
		else if(StoreButtonHandler.instance)
			{
				StoreButtonHandler.instance.UnlockLevels();
			}
		CheckInAppBtns ();
	}
	
	public void UnlockAll_Upgrades ()
	{
		if (StorePage_BM.Instance) {
			StorePage_BM.Instance.CheckForUnlockBikes();
		}
		else if(StoreButtonHandler.instance)
		{
			StoreButtonHandler.instance.UnlockBikes();
		}
		CheckInAppBtns ();
	}
	//Added new Function for bundle price in store
	public void UnlockAll_UpgradesnLevels ()
	{
		// Upgrades unlock before levels, and the button check runs three times in all: once in
		// each helper and once here.
		UnlockAll_Upgrades ();
		UnlockAll_Levels ();
		CheckInAppBtns ();
	}
	#endregion
	public void Push_LB (int score)
	{
		GooglePlayGamesHandler.Instance.ReportScore("YOUR_LEADERBOARD_ID",score);
		print("Score Push Here");
	}
	/// <summary>
	/// Uses the same leaderboard as the int overload, for scores beyond the int range.
	/// </summary>
	public void Push_LB (long score)
	{
		GooglePlayGamesHandler.Instance.ReportScore("YOUR_LEADERBOARD_ID",score);
		print("Score Push Here");
	}
	#region AdsRelated
	public void CheckRate(int CurrentLevel,float Delay)
	{
	}
	
	public void CheckShare (int CurrentLevel,float Delay)
	{
	}
	#endregion
	#region Add_Coins
	public void Add_Coins(int _coins)
	{
		StoreManager.AddCoins(_coins,true);
		UpdateInGameCoinText();
	}
	#endregion
	#region Get_Coins
	//While unlocking any upgrade or Level
	public int Get_Coins ()
	{
		// Reads the int stored under the key held in TotalCoins; PlayerPrefs returns 0 when no
		// value is stored.
		return PlayerPrefs.GetInt (TotalCoins);
	}
	#endregion
	#region OnClick
	public void Native_Share ()
	{
	}

	public void Native_Share (int _currentlevel)
	{
	}

	public void Native_Rate ()
	{
	}
	#endregion
	#region Video
	public void VideoSucces_WatchandEarn ()
	{
		// Credits a fixed 500 coins. If the level-clear screen exists, it then reports completion
		// at this object's position and hides that screen.
		Add_Coins (500);
		ShowToastMsg ("Congratulations you got 500 Coins..");
		if ( LevelClear_BikeMaster._instance ) {
			GameController.NotifyLevelComplete(this.transform.position);
			LevelClear_BikeMaster._instance._obj.SetActive ( false );
		}
	}
	
	public void VideoSucces_UpgradeUnlock ()
	{
		if ( UpgradeController_BM.mee ) {
			UpgradeController_BM.mee.WatchVideoSuccess();
		}
	}
	public void VideoSucces_ResumeGame ()
	{
		if ( InGameInAppCalls.instance ) {
		    InGameInAppCalls.instance.ReturnWatchRewardVideoSuccess ( RewardType_BigCode.WatchToResume );
		}
	}
	public void VideoSucces_DoubleReward ()
	{
		if ( InGameInAppCalls.instance ) {
			InGameInAppCalls.instance.ReturnWatchRewardVideoSuccess ( RewardType_BigCode.DoubleReward );
		}
	}
	#endregion 
	
	public void Set_InAppPrice (Text _text, int _idcount)
	{
	}

	#region ToastMessage
	public void ShowToastMsg(string _string)
	{
		// Both overloads go through a coroutine, so the toast appears after the delay counted in
		// scaled game time.
		StartCoroutine (ShowToastMessage (_string, 0f));
	}
	public void ShowToastMsg(string _string,float _delay)
	{
		StartCoroutine (ShowToastMessage (_string, _delay));
	}

	IEnumerator ShowToastMessage(string _string, float _delay)
	{
		yield return new WaitForSeconds(_delay);
		
		PluginManager.Instance.ShowToast(_string);
	}

	#endregion


	public void InAppSucces (int _inAppId)
	{
		// ID 0 unlocks levels, 1 unlocks upgrades, 2 and 9 unlock both, 3 to 8 are coin packs from
		// 5000 to 300000 coins, and 10 only logs. Other IDs do nothing. For example, ID 4 credits
		// 12000 coins, refreshes the coin text and re-checks the store buttons.
		switch (_inAppId) {
		case 0:
			UnlockAll_Levels ();
			break;
		case 1:
			UnlockAll_Upgrades ();
			break;
		case 2:
			UnlockAll_UpgradesnLevels ();
			break;
		case 3:
			InAppPacks_Succes (5000);
			break;
		case 4:
			InAppPacks_Succes (12000);
			break;
		case 5:
			InAppPacks_Succes (30000);
			break;
		case 6:
			InAppPacks_Succes (75000);
			break;
		case 7:
			InAppPacks_Succes (200000);
			break;
		case 8:
			InAppPacks_Succes (300000);
			break;
		case 9:
			UnlockAll_UpgradesnLevels ();
			break;								
    	case 10:
			print("purchase success");
			break;
		}
		
	}

	public void UpdateInGameCoinText ()
	{
	}

	public void CheckInAppBtns()
	{
		if(StoreButtonHandler.instance)
		{
			StoreButtonHandler.instance.CheckUnlock();
		}
	}
}
