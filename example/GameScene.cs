/*
 * Builds the game scene and returns its GameController so EditorScene can reuse it. It adds a
 * camera and the controller with its results, fail, watch-video, level-clear, pause, skip and
 * share components, hidden popups and a game-over summary. It then adds the store buttons, fifteen
 * level prefabs, the bike, the end effects and a bridge. Most panels are created inactive, so the
 * components that own them decide when they show.
 */
using UnityEngine;
using UnityEngine.UI;
using static Kit;

/// <summary>
/// Game_Main: the game controller with its panels, the selected level under AllLevelsHolder, the
/// bike, the end effects and a collapsing bridge.
/// </summary>
public static class GameScene
{
	public static GameController Build()
	{
		Obj("Main Camera").AddComponent<Camera>();
		GameController game = Add<GameController>("GameController");
		game.lvlCompleteScriptRef = Results();
		game.levelFailRef = Fail();
		game.watchVideoRef = Add<LevelfailWatchVideo>("LevelfailWatchVideo", null, false);
		Obj("WatchVideoBtn", game.watchVideoRef.gameObject);
		game.levelClearRef = Add<LevelClear_BikeMaster>("LevelClear_BikeMaster");
		game.levelClearRef._obj = Obj("LevelClearPanel", game.levelClearRef.gameObject, false);
		Obj("WatchVideoBtn", game.levelClearRef._obj);
		game.pauseScriptRef = Add<Pause_BikeMaster>("Pause_BikeMaster");
		game.pauseScriptRef.pausePanel = Obj("PausePanel", game.pauseScriptRef.gameObject, false);
		game.skipLvlRef = Add<SkipLevel_BM>("SkipLevel_BM");
		game.ShareLevelUnlockRef = Add<oneTimeShare>("oneTimeShare");
		game._congratulationPopup = Obj("CongratulationPopup", null, false);
		game._ratepopup = Obj("RatePopup", null, false);
		game.unlockall = Obj("UnlockAll");
		game.GameOver = Obj("GameOver", null, false);
		// The labels come in order: level score, flips, total.
		game.summaryTxts = Labels(game.GameOver, "SummaryLevelScore", "SummaryFlips", "SummaryTotal");
		// Fail has already run, so the fail manager's panel exists to be handed on here.
		Add<InGameInAppCalls>("InGameInAppCalls").levelFailRef = game.levelFailRef.levelFail_BMRef;
		Store();
		Levels();
		Bike();
		Add<GameEffectsControler>("GameEffectsControler").EndParticleEffects = new[] { Prefab("EndEffect1"), Prefab("EndEffect2"), Prefab("EndEffect3") };
		Bridge();
		return game;
	}

	static LevelComplte_BikeMaster Results()
	{
		LevelComplte_BikeMaster results = Add<LevelComplte_BikeMaster>("LevelComplte_BikeMaster", null, false);
		GameObject screen = results.gameObject;
		results.objectsType1 = Objs(screen, "ResultsBoard");
		results.objectsType2 = Objs(screen, "Badge", "ScoreBox", "LevelReward", "NextBtn", "ReplayBtn", "Message");
		// Index 5 is Message, the only object in this group that gets a Text.
		results.objectsType2[5].AddComponent<Text>();
		results.objectsType3 = Objs(screen, "HomeBtn", "DoubleRewardBtn", "CloseBtn", "RetryBtn");
		results.objectsType4 = new[] { Add<Image>("Glow", screen).gameObject };
		results.objectsType5 = Objs(screen, "Ribbon");
		results.objectsType6 = Objs(screen, "BadgeEffect");
		results.dailyChallangeObject = Obj("DailyReward", screen, false);
		results.textToShow = Label("BadgeText", screen);
		results.keysGained1 = Obj("Key1", screen);
		results.keysGained2 = Obj("Key2", screen);
		results.keysGained3 = Obj("Key3", screen);
		// There are two labels: level score, then total score.
		results.summaryTxts = Labels(screen, "LevelScoreText", "TotalScoreText");
		results._unlockEverything = Obj("UnlockEverything", screen);
		results.canShare = Add<Toggle>("ShareToggle", screen);
		results.script_share_BM = results.canShare.gameObject.AddComponent<Share_BM>();
		return results;
	}

	static LevelFailManager Fail()
	{
		LevelFailManager fail = Add<LevelFailManager>("LevelFailManager", null, false);
		LevelFail_BikeMaster panel = Add<LevelFail_BikeMaster>("LevelFail_BikeMaster", fail.gameObject);
		panel.objectsType1 = Objs(panel.gameObject, "FailBoard");
		panel.objectsType2 = Objs(panel.gameObject, "RetryBtn", "HomeBtn");
		panel.textToShow = Label("FailText", panel.gameObject);
		fail.levelFail_BMRef = panel;
		fail._unlockEverything = Obj("UnlockAllOffer", fail.gameObject);
		return fail;
	}

	/// <summary>
	/// This is public because MenuScene's Store builds the same buttons.
	/// </summary>
	public static void Store()
	{
		StoreButtonHandler buttons = Add<StoreButtonHandler>("StoreButtonHandler");
		buttons.unlockLevelsBtn = Obj("UnlockLevelsBtn", buttons.gameObject);
		buttons.unlockBikesBtn = Obj("UnlockBikesBtn", buttons.gameObject);
	}

	static void Levels()
	{
		GameObject holder = Obj("AllLevelsHolder");
		// The manager starts inactive under the holder; instantiateLevels parents the chosen
		// level's copy under the manager itself.
		LevelsManager manager = Add<LevelsManager>("LevelsManager", holder, false);
		manager.levels = new GameObject[15];
		// There are fifteen prefabs, Level1 to Level15. Each finish line sits at x = 100 + 20 ×
		// index, so Level1 ends at 100 and Level15 at 380.
		for (int i = 0; i < 15; i++)
		{
			manager.levels[i] = Prefab("Level" + (i + 1));
			Add<LevelFinishTrigger>("FinishLine", manager.levels[i]).transform.localPosition = new Vector3(100 + 20 * i, 0, 0);
		}
	}

	static void Bike()
	{
		BikeUpgrade upgrade = Add<BikeUpgrade>("BikeUpgrade");
		upgrade.Bike = Obj("Bike");
		upgrade.Bike.AddComponent<Rigidbody2D>();
		Add<Collider2D>("BikeCollisionBody", upgrade.Bike);
		Obj("RearWheel", upgrade.Bike).tag = "Rearwheel";
	}

	static void Bridge()
	{
		Bridge bridge = Add<Bridge>("Bridge");
		bridge.transform.position = new Vector3(50, -2, 0);
		// The body is kinematic and gravity-free, so the physics step does not move the bridge on
		// its own.
		Rigidbody body = bridge.gameObject.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
		bridge.effect = Obj("BridgeEffect", bridge.gameObject);
		bridge.Blast = Prefab("Blast");
	}
}
