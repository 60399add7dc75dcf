/*
 * Checks the menu's level tiles, the store route for locked levels, Play Games sign-in, sharing
 * and rating, and in-app purchases. Tests that must store values after the menu starts use
 * Game.Start and Run instead of Play. Purchases are refused unless purchasesPay is set.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	static LevelSObject Tile(int level)
	{
		return GameObject.Find("Level" + level).GetComponent<LevelSObject>();
	}

	[Fact]
	public void LevelSelection_ShowsStarsAndLocks_SwipeFocuses_ClickOpensUpgrade_OfferHiddenAt15()
	{
		Game.Start("MENU_BIKEMASTER");
		// Two keys on level 1 and two unlocked levels: level 1 shows star2 but not star3, level 2
		// no star at full alpha, and level 3 is dimmed to 0.3.
		PlayerPrefs.SetInt(StoreManager.KeysAccheivedInLevel[1], 2);
		PlayerPrefs.SetInt("levelsUnlocked_WA", 2);
		Run("press LevelSelection_BikeMaster Open", "wait 1");
		Assert.True(Tile(1).star2.activeSelf);
		Assert.False(Tile(1).star3.activeSelf);
		Assert.False(Tile(2).star1.activeSelf);
		Assert.Equal(1f, Tile(2).skin.color.a);
		Assert.Equal(0.3f, Tile(3).skin.color.a);
		Assert.True(Active("UnlockLevelsOffer"));
		// A drag and a 1 s wait focus level 2.
		Run("drag 500 300 100", "wait 1");
		Assert.Equal(2, LevelSelection_BikeMaster.SelectedLevel);
		Run("press LevelSelection OnMouseDown");
		Assert.True(Active("UpgradePage"));
		Assert.False(Active("LevelSelectionPage"));
		// With 15 levels unlocked, the unlock offer is no longer shown.
		PlayerPrefs.SetInt("levelsUnlocked_WA", 15);
		Run("press LevelSelection_BikeMaster Open");
		Assert.False(Active("UnlockLevelsOffer"));
	}

	[Fact]
	public void LockedLevel_OpensStore()
	{
		// With no unlock stored by this test, level 2 is locked and its click opens the store.
		Play("MENU_BIKEMASTER", "press LevelSelection_BikeMaster Open", "wait 1", "drag 500 300 100", "wait 1", "press LevelSelection OnMouseDown");
		Assert.True(Active("StorePage"));
		Assert.False(Active("UpgradePage"));
	}

	[Fact]
	public void FirstAndroidMenuVisit_SignsInAndShowsDiscount()
	{
		Play("MENU_BIKEMASTER", "wait 1");
		Assert.Contains("Toast: Today only", Output);
		Assert.True(Social.localUser.authenticated);
		Assert.True(Active("SignedIn"));
		Assert.False(Active("SignedOut"));
	}

	[Fact]
	public void PlayGames_SignInButton_Skin_Leaderboard_AndUis()
	{
		// Before sign-in the score report stores nothing, as the Social stub keeps scores only for
		// an authenticated user; with FirstTime stored as Done, the menu comes up signed out.
		Play("Game_Main", "press Managers Push_LB 500");
		Assert.Empty(Social.scores);
		PlayerPrefs.SetString("FirstTime", "Done");
		Run("press GameController GoHome", "wait 1");
		Assert.True(Active("SignedOut"));
		// Once authenticated, 500 is stored on the board, and the two UIs print one board and no
		// achievements.
		Run("press Managers Call_Authenticate", "press Managers Push_LB 500", "press Managers Call_LbShow", "press Managers Call_AchShow");
		Assert.True(Active("SignedIn"));
		Assert.False(Active("SignedOut"));
		Assert.Equal(500, Social.scores["YOUR_LEADERBOARD_ID"]);
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 500", Output);
		Assert.Contains("Achievements: 0", Output);
	}

	[Fact]
	public void ShareRateMoreGames_AndRateDialogText()
	{
		Play("MENU_BIKEMASTER", "wait 1");
		Assert.True(Active("RateButton"));
		Run("press Managers Call_FBLike", "press Managers Call_FbShare", "press Managers Call_MoreGames", "press Managers Call_RateGame", "press LevelSelection_BikeMaster showrating");
		Assert.Contains("Native share: COMMON", Output);
		Assert.Contains("Native share: FACEBOOK", Output);
		Assert.Contains("More games page", Output);
		Assert.True(GameDataHandler.Instance.GameData.isRated);
		Assert.False(Active("RateButton"));
		Assert.Equal("Rate to support", Text("RateText"));
	}

	/// <summary>
	/// Columns: product id, levels unlocked in both worlds (1 is the read fallback, meaning nothing
	/// stored), AllbikesDone (empty when unset) and coins; for example, id 3 gives 5000 coins and
	/// nothing else.
	/// </summary>
	[Theory]
	[InlineData(0, 15, "", 0)]
	[InlineData(1, 1, "true", 0)]
	[InlineData(2, 15, "true", 0)]
	[InlineData(3, 1, "", 5000)]
	[InlineData(4, 1, "", 12000)]
	[InlineData(5, 1, "", 30000)]
	[InlineData(6, 1, "", 75000)]
	[InlineData(7, 1, "", 200000)]
	[InlineData(8, 1, "", 300000)]
	[InlineData(9, 15, "true", 0)]
	[InlineData(10, 1, "", 0)]
	public void PaidPurchase_GrantsItsProduct(int id, int levels, string bikes, int coins)
	{
		Game.Start("MENU_BIKEMASTER");
		PluginManager.Instance.purchasesPay = true;
		Run("press Managers Call_PuchaseCheck " + id);
		Assert.Equal(levels, PlayerPrefs.GetInt("levelsUnlocked_WA", 1));
		Assert.Equal(levels, PlayerPrefs.GetInt("levelsUnlocked_WB", 1));
		Assert.Equal(bikes, PlayerPrefs.GetString("AllbikesDone"));
		Assert.Equal(coins, Pref("totalCoins_BM"));
		// Each unlock button stays only while levels are below 15 or bikes are unbought.
		Assert.Equal(levels < 15, Active("UnlockLevelsBtn"));
		Assert.Equal(bikes == "", Active("UnlockBikesBtn"));
	}

	[Fact]
	public void Billing_RefusesByDefault()
	{
		// Without purchasesPay, even a success press prints a failure toast and stores nothing.
		Play("MENU_BIKEMASTER", "press Managers Call_PuchaseCheck 2", "press Managers InAppSucces 2");
		Assert.Contains("Toast: Purchase failed", Output);
		Assert.False(PlayerPrefs.HasKey("levelsUnlocked_WA"));
		Assert.False(PlayerPrefs.HasKey("AllbikesDone"));
	}
}
