/*
 * Base for the game tests: its constructor resets the game's statics and sends Console output to a
 * buffer, and Dispose puts the console back. xUnit does both around each test. Play starts a scene
 * and runs text commands in order, and the helpers read objects, texts and saved ints. Tests run
 * one at a time, as they all share these statics and the console.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, with the static state a fresh process has, and records what it prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(output);
		// A copy, so a test that changes levelscores leaves fixedscores as it was.
		GameController.levelscores = (int[])GameController.fixedscores.Clone();
		GameController.totalFails = 0;
		GameController.savepoint = Vector3.one;
		LevelSelection_BikeMaster.SelectedLevel = 0;
		SelectWorld_BM.selectedWorld = 1;
		AllMenuController_BikeMaster.startwithPage = 0;
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
		GameDataHandler.Instance.GameData = new GameData();
		GooglePlayGamesHandler.Instance.isSignIn = false;
		Tutorialhelp.HelpMode = true;
		TutorialCheck.inTutorialMoode = false;
		BodyTriggerCs.EditorlevelComplete = false;
		Menu.Isdialymode = false;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	protected static void Play(string scene, params string[] commands)
	{
		Game.Start(scene);
		Run(commands);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Game.Run(command);
	}

	/// <summary>Rides level 1 from the menu to its results screen.</summary>
	protected static void RideToResults(int keys = 0)
	{
		// The key count is set after the finish is entered, before the reward press and the 3 s
		// wait.
		Play("MENU_BIKEMASTER", "press LevelSelection_BikeMaster Open", "wait 1", "press LevelSelection OnMouseDown",
			"press UpgradePage_BikeMaster Ride", "enter FinishLine BikeCollisionBody");
		Menu_BikeMaster.keyCollectedNumber = keys;
		Run("press Managers Call_RewardVideo 1", "wait 3");
	}

	protected static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Text(string name)
	{
		// A missing object or Text component throws here, which fails the test.
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected static int Pref(string key)
	{
		// A key never stored reads 0, the GetInt default.
		return PlayerPrefs.GetInt(key);
	}
}
