/*
 * Drives a bike game's ride flow end to end through a scripted host: starting a level, crossing
 * the finish line, reward videos, the results screen, the failure panel, and the scoring and
 * unlock rules. Each test sends text commands through Run or Play, then checks scene objects,
 * player prefs, static fields and captured output. StartLevel picks the level before the scene
 * starts, and Finish sets the key count before the video press that opens results. Tests that need
 * the daily-challenge flag or a world set it as a static before starting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RideTests : GameTest
{
	/// <summary>
	/// The selected level is set before Game.Start so the scene loads it. The unlocked count is
	/// written after the scene starts, and then any extra commands run in that scene.
	/// </summary>
	static void StartLevel(int level, int unlocked, params string[] commands)
	{
		LevelSelection_BikeMaster.SelectedLevel = level;
		Game.Start("Game_Main");
		PlayerPrefs.SetInt("levelsUnlocked_WA", unlocked);
		Run(commands);
	}

	/// <summary>
	/// Crossing the finish line opens the level-clear panel. The key count is assigned before video
	/// type 1 so the results screen can read it. The 3-unit wait lets the panel switch to the
	/// results, as the first test checks.
	/// </summary>
	static void Finish(int keys)
	{
		Run("enter FinishLine BikeCollisionBody");
		Menu_BikeMaster.keyCollectedNumber = keys;
		Run("press Managers Call_RewardVideo 1", "wait 3");
	}

	static void RideAgain(int keys)
	{
		Run("press Managers Call_RewardVideo 3");
		Finish(keys);
	}

	[Fact]
	public void Ride_LoadsLevel_FinishOpensLevelClear_VideoLeadsToResults()
	{
		Play("MENU_BIKEMASTER", "press LevelSelection_BikeMaster Open", "wait 1", "press LevelSelection OnMouseDown", "press UpgradePage_BikeMaster Ride");
		Assert.Equal("LevelsManager", GameObject.Find("Level1").transform.parent.name);
		Run("enter FinishLine BikeCollisionBody");
		Assert.True(Active("LevelClearPanel"));
		Assert.False(Active("LevelComplte_BikeMaster"));
		Run("press Managers Call_RewardVideo 1", "wait 3");
		Assert.False(Active("LevelClearPanel"));
		Assert.True(Active("LevelComplte_BikeMaster"));
		Assert.Contains("Toast: Congratulations you got 500 Coins..", Output);
	}

	[Theory]
	[InlineData(3, "YOUR_ACHIEVEMENT_ID_2", false, true)]
	[InlineData(4, null, false, false)]
	[InlineData(5, "YOUR_ACHIEVEMENT_ID_4", true, false)]
	[InlineData(7, "YOUR_ACHIEVEMENT_ID_7", false, false)]
	[InlineData(10, "YOUR_ACHIEVEMENT_ID_10", false, true)]
	public void LevelComplete_ScoresUnlocksNext_AchievementsAndPopupsByLevel(int level, string achievement, bool rate, bool share)
	{
		StartLevel(level, level, "press Managers Call_Authenticate");
		Finish(0);
		// The fixed score table is indexed from zero, so level 3 reads fixedscores[2].
		Assert.Equal(GameController.fixedscores[level - 1], Pref("totalScore_BM"));
		Assert.Equal(level + 1, Pref("levelsUnlocked_WA"));
		Assert.Equal(level + 1, Pref("levelsUnlocked_BM"));
		// Among these cases, only level 4 unlocks no achievement.
		Assert.Equal(achievement == null ? new string[0] : new[] { achievement }, Social.achievements.Keys.ToArray());
		Assert.Equal(rate, Active("RatePopup"));
		Assert.Equal(share, Output.Contains("Share pop-up"));
		Assert.Equal(3, Host.ActiveObjects().Count(o => o.name.StartsWith("EndEffect")));
	}

	[Fact]
	public void Results_StarsScoreDailyBonus_DoubleReward_UnpaidUnlock_Close()
	{
		DailyChallangePage_BM.isDailyChalLevelPlaying = true;
		StartLevel(1, 15);
		PlayerPrefs.SetString("AllbikesDone", "true");
		Finish(2);
		Assert.True(Active("Key2"));
		Assert.False(Active("Key3"));
		// The keys table is indexed by level number, so index 1 belongs to level 1.
		Assert.Equal(2, Pref(StoreManager.KeysAccheivedInLevel[1]));
		Assert.True(Active("DailyReward"));
		Assert.False(Active("LevelReward"));
		Assert.False(Active("UnlockEverything"));
		Assert.Equal("Level Score :   1000", Text("LevelScoreText"));
		Assert.Equal("Total Score :   2500", Text("TotalScoreText"));
		// Video 4 doubles the reward: the 1000 level score is added again, so the total goes from
		// 2500 to 3500. The purchase that follows fails in the test host.
		Run("press Managers Call_RewardVideo 4", "press LevelComplte_BikeMaster UnlockEverything");
		Assert.Equal("Total Score :   3500", Text("TotalScoreText"));
		Assert.Contains("Toast: Purchase failed", Output);
		Run("press LevelComplte_BikeMaster Close");
		Assert.False(Active("LevelComplte_BikeMaster"));
	}

	[Theory]
	[InlineData("NextLevel", true)]
	[InlineData("Replay", false)]
	[InlineData("GoHome", false)]
	public void ResultsButton_ReturnsToMenu(string button, bool atLevelSelection)
	{
		RideToResults();
		// The 1-unit wait lets the menu scene load. NextLevel lands on level selection, and the
		// other buttons land on the main menu.
		Run("press LevelComplte_BikeMaster " + button, "wait 1");
		Assert.Equal("MENU_BIKEMASTER", Application.loadedLevelName);
		Assert.Equal(atLevelSelection, Active("LevelSelectionPage"));
		Assert.Equal(!atLevelSelection, Active("MenuPage"));
	}

	[Fact]
	public void LevelFail_ShowsPanel_Penalises_Interstitial_AndButtons()
	{
		// One fail cuts level 1's score from 1000 to 900. UnlockAll is pressed only so that its
		// failed purchase shows up in the output.
		StartLevel(1, 1, "press GameController levelFailed", "press LevelFailManager UnlockAll");
		Assert.True(Active("LevelFailManager"));
		Assert.False(Active("LevelfailWatchVideo"));
		Assert.Equal(900, GameController.levelscores[0]);
		Assert.Equal(1, GameController.totalFails);
		Assert.Contains("Interstitial: level failed", Output);
		Assert.Contains("Toast: Purchase failed", Output);
		// A savepoint other than Vector3.one is set so that Retry visibly resets it.
		GameController.savepoint = new Vector3(5, 0, 0);
		Run("press LevelFailManager Retry");
		Assert.Equal(Vector3.one, GameController.savepoint);
		Assert.Equal("MENU_BIKEMASTER", Application.loadedLevelName);
		// With a savepoint set, a fail shows the watch-video panel instead of the fail panel.
		GameController.savepoint = new Vector3(5, 0, 0);
		StartLevel(1, 1, "press GameController levelFailed");
		Assert.True(Active("LevelfailWatchVideo"));
		Assert.False(Active("LevelFailManager"));
		Run("press Managers Call_RewardVideo 3");
		Assert.Contains("Scene: Game_Main", Output);
		// The savepoint is set back to one so the next fail shows the fail panel, where Home
		// clears the fail count.
		GameController.savepoint = Vector3.one;
		Run("press GameController levelFailed", "press LevelFailManager Home");
		Assert.Equal(0, GameController.totalFails);
		Assert.Equal("MENU_BIKEMASTER", Application.loadedLevelName);
	}

	[Fact]
	public void Videos_PayCoinsWithToast_AndUnlockShownBike()
	{
		Play("MENU_BIKEMASTER", "press Managers Call_RewardVideo 1", "press Managers Call_RewardVideo 2", "wait 1");
		Assert.Equal(500, Pref("totalCoins_BM"));
		Assert.Equal(500, MyAdsManager.myScript.Get_Coins());
		Assert.Contains("Toast: Congratulations you got 500 Coins..", Output);
		Assert.Equal(new[] { 0, 1, 0, 0, 0 }, PlayerPrefsX.GetIntArray("bikesUnlocked_BM", 0, 0));
		// Calling the video directly with type 1 pays another 500, for 1000 in total.
		BtnAct_AdsRelated.myScript.Call_RewardVideo((VideoType)1);
		Run("wait 1");
		Assert.Equal(1000, Pref("totalCoins_BM"));
	}

	[Fact]
	public void FailScore_FloorsAtHalf_FailCount_WrapsAt15()
	{
		StartLevel(1, 1);
		// Fourteen fails at 100 each would take 1000 down to -400, but the score stops at 500. The
		// fifteenth fail resets the count to zero.
		for (int i = 0; i < 14; i++)
			Run("press GameController levelFailed");
		Assert.Equal(500, GameController.levelscores[0]);
		Assert.Equal(14, GameController.totalFails);
		Run("press GameController levelFailed");
		Assert.Equal(0, GameController.totalFails);
	}

	[Theory]
	[InlineData(1, 2, 3, false, 3)]
	[InlineData(1, 15, 15, false, 15)]
	[InlineData(1, 3, 3, true, 3)]
	[InlineData(2, 3, 3, false, 4)]
	public void NextLevel_UnlocksOnlyFromHighest_Below15_NotOnDaily(int world, int level, int unlocked, bool daily, int expected)
	{
		SelectWorld_BM.selectedWorld = world;
		DailyChallangePage_BM.isDailyChalLevelPlaying = daily;
		StartLevel(level, unlocked);
		PlayerPrefs.SetInt("levelsUnlocked_WB", unlocked);
		Finish(0);
		Assert.Equal(expected, Pref(world == 1 ? "levelsUnlocked_WA" : "levelsUnlocked_WB"));
	}

	[Fact]
	public void Stars_CappedAt3_BestKeysKept()
	{
		StartLevel(1, 1);
		// Five keys are clamped to three stars.
		Finish(5);
		Assert.True(Active("Key3"));
		Assert.Equal(3, Pref(StoreManager.KeysAccheivedInLevel[1]));
		// A worse replay shows one key, but the stored best of 3 is kept.
		RideAgain(1);
		Assert.True(Active("Key1"));
		Assert.False(Active("Key2"));
		Assert.Equal(3, Pref(StoreManager.KeysAccheivedInLevel[1]));
	}

	[Fact]
	public void DailyBonus_PaidOnce()
	{
		DailyChallangePage_BM.isDailyChalLevelPlaying = true;
		StartLevel(1, 1);
		Finish(0);
		Assert.Equal(2500, Pref("totalCoins_BM"));
		RideAgain(0);
		// The second finish adds 1500, not another 2500.
		Assert.Equal(4000, Pref("totalCoins_BM"));
	}
}
