/*
 * Drives the editor, tutorial, photo, ad, bridge, loading and saved-value paths through text
 * commands. It then checks the objects found by name, static counters and printed lines. Each test
 * starts from the statics and captured console that GameTest sets up. Leveltarget.count is not
 * reset between tests, so the crash checks read it first and assert on the difference.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EditorTests : GameTest
{
	static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// On reads a button's enabled flag, not whether its object is active.
	/// </summary>
	static bool On(string name)
	{
		return Get<Button>(name).enabled;
	}

	[Fact]
	public void OldEditorRide_FinishShowsCompletionSetupAndCrashCounts()
	{
		int crashes = Leveltarget.count;
		// Rock, then the finish: by 2.9 s one crash is counted and the completion setup is still
		// hidden; 0.1 s later the board shows and the ride controls are hidden.
		Play("LevelEditor", "enter Body Rock", "enter Body LevelComplete_End", "wait 2.9");
		Assert.Equal(crashes + 1, Leveltarget.count);
		Assert.True(Motorcycle_Controller.crash);
		Assert.False(Active("NewlevelCompletesetup"));
		Run("wait 0.1");
		Assert.True(Get<GUITexture>("CompleteBoard").enabled && Get<GUITexture>("EditAgainBtn").enabled);
		Assert.False(Get<GUITexture>("Throttle").enabled || Get<GUITexture>("Brake").enabled);
		// A user level finish turns the follow camera off and leaves it at the origin, compared
		// within the 1e-5 tolerance of the stub's Vector3 equality.
		Play("LEVEL_USERS", "enter Body LevelComplete_End", "wait 3");
		Assert.True(Active("UserLevelComplete"));
		Assert.False(Get<SmoothFollowCs>("Main Camera").enabled);
		Assert.Equal(Vector3.zero, GameObject.Find("Main Camera").transform.position);
		Assert.False(Get<GUITexture>("Throttle").enabled);
		// Daily mode makes the same finish load Userlevelcomplete instead; GameTest turns it off
		// again for the next test.
		Menu.Isdialymode = true;
		Play("LEVEL_USERS", "enter Body LevelComplete_End", "wait 3");
		Assert.Equal("Userlevelcomplete", Application.loadedLevelName);
		Play("LevelEditor", "enter Body Rock");
		Assert.Equal(crashes + 2, Leveltarget.count);
	}

	[Fact]
	public void TutorialFinish_SlidesInPromptWhoseTapLoadsEditor()
	{
		// The prompt must reach y 0.26, compared to three decimals; a tap at x 640, half the stub
		// screen's 1280-pixel width, then prints a Scene: Loading line and loads the editor.
		Play("TutorialScene", "enter Body LevelComplete_End", "wait 4.5");
		Assert.Equal(0.26f, GameObject.Find("createlvlyes").transform.position.y, 3);
		Run("tap 640 187");
		Assert.Contains("Scene: Loading" + Environment.NewLine, Output);
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		int crashes = Leveltarget.count;
		Run("enter Body Rock");
		Assert.Equal(crashes + 1, Leveltarget.count);
	}

	[Fact]
	public void EditorController_CompletesPausesPublishesAndNotifies()
	{
		Play("LevelEditor", "press LevelEditorController OnApplicationPause", "press LevelEditorController ShowPublish AB12");
		Assert.True(Active("PausePanel"));
		Assert.Equal("AB12", Text("CodeText"));
		LevelEditorController.NotifyLevelFail();
		Assert.Contains("-- level failed" + Environment.NewLine, Output);
		LevelEditorController.NotifylevelClear();
		Assert.True(Active("LevelClearPanel"));
		// With 1000 stored beforehand, a level score of, say, 250, parsed from after the
		// 16-character label, must show Total Score :   1250 and store 1250.
		PlayerPrefs.SetInt(PlayerPrefManager.totalScore, 1000);
		Run("press LevelEditorController DisplaySummary", "press LevelEditorController levelCompleted", "wait 1.4");
		Text[] texts = LevelEditorController.instance.summaryTxts;
		int score = int.Parse(texts[0].text.Substring("Level Score :   ".Length));
		Assert.InRange(score, 100, 499);
		Assert.Equal("Total Score :   " + (1000 + score), texts[2].text);
		Assert.Equal(1000 + score, Pref(PlayerPrefManager.totalScore));
		// The results panel appears only 0.1 s after the end effect, and no Error: line is printed
		// on the way.
		Assert.True(Active("EndEffect3"));
		Assert.False(Active("LevelComplte_BikeMaster"));
		Run("wait 0.1");
		Assert.True(Active("LevelComplte_BikeMaster"));
		Assert.DoesNotContain("Error:", Output);
		Run("press LevelComplte_BikeMaster RetryLevelEditor");
		Assert.False(Active("LevelComplte_BikeMaster") || LevelEditorController.isLevelCompleted);
		Run("press LevelEditorController Continue_UserLevel");
		Assert.True(Active("UserLevelsPage"));
	}

	[Fact]
	public void TutorialHelp_DisablesButtonsShowsStepsAndReturnsToUserLevels()
	{
		// The second Play starts the editor over; its checks run 1 s in, with help mode on from
		// GameTest.
		Play("LevelEditor", "enter EditorFinishLine BikeCollisionBody");
		Play("LevelEditor", "wait 1");
		Assert.All(new[] { "InventoryBtn", "SnapBtn", "ThemeBtn", "EndPointBtn", "TestLevelBtn", "ThemeObj" }, b => Assert.False(On(b)));
		Assert.True(On("InventoryObj"));
		Sprite[] images = Get<TutSprite>("HelpImage").tutImages;
		Assert.Same(images[0], Get<Image>("HelpImage").sprite);
		Assert.Equal(new Vector3(0, 0, 180), GameObject.Find("Arrow").transform.localEulerAngles);
		// Entering the finish keeps HelpHolder hidden each time; 0.5 s later the second picture
		// shows and the arrow is gone.
		Run("enter EditorFinishLine BikeCollisionBody");
		Assert.False(Active("HelpHolder"));
		Run("enter EditorFinishLine BikeCollisionBody");
		Assert.False(Active("HelpHolder"));
		Run("wait 0.5");
		Assert.Same(images[1], Get<Image>("HelpImage").sprite);
		Assert.Equal(new Vector3(-401, 119, 0), GameObject.Find("HelpImage").transform.localPosition);
		Assert.False(Active("Arrow"));
		Run("press Tutorialhelp Enableendpoint", "press Tutorialhelp DisbleStartPoint", "press Tutorialhelp Disableobjbutton");
		Assert.True(On("EndPointBtn"));
		Assert.False(On("StartPointBtn") || On("InventoryObj"));
		Run("press Tutorialhelp gotoEditor");
		Assert.True(Active("UserLevelsPage"));
	}

	[Fact]
	public void PhotoCapture_KeepsTwoPngShotsAndShowsFirst()
	{
		// Three captures after a reset fill slots 1 and 2 with data opening with the PNG
		// signature, and leave slot 3 empty.
		Play("LevelEditor", "press capture Resetcapture", "press capture Capturedata1", "press capture Capturedata1", "press capture Capturedata1");
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, capture.Photosarray[1].Take(4));
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, capture.Photosarray[2].Take(4));
		Assert.Null(capture.Photosarray[3]);
		Run("press showphotos ShowImage");
		Texture2D shot = Get<Image>("PhotoImage").overrideSprite.texture;
		Assert.Equal(new[] { 732, 720 }, new[] { shot.width, shot.height });
		// Showing empties slot 1, so the next capture fills it again.
		Assert.Null(capture.Photosarray[1]);
		Run("press capture Capturedata1");
		Assert.NotNull(capture.Photosarray[1]);
	}

	[Fact]
	public void MenuAd_ShowsTextureScaledAndHides()
	{
		Play("MENU_BIKEMASTER");
		Assert.False(Active("MenuAdHandler"));
		Run("ad 64 32");
		Assert.Equal(Vector3.one * 0.7f, GameObject.Find("MenuAdHandler").transform.localScale);
		Assert.Equal(64, Get<Image>("MenuAdImage").sprite.texture.width);
		// The full flag changes the ad's scale from 0.7 to one.
		Run("ad 64 32 full");
		Assert.Equal(Vector3.one, GameObject.Find("MenuAdHandler").transform.localScale);
		Run("press MenuAdHandler Disable");
		Assert.False(Active("MenuAdHandler"));
	}

	[Fact]
	public void Bridge_FallsAfterRearWheelLeavesThenReturns()
	{
		LevelSelection_BikeMaster.SelectedLevel = 1;
		Play("Game_Main", "leave Bridge RearWheel", "wait 0.1");
		Rigidbody body = Get<Rigidbody>("Bridge");
		Assert.True(body.useGravity && !body.isKinematic);
		Assert.True(Active("Blast"));
		// No physics runs in the stubs, so moving the bridge by hand shows that the later reset
		// puts it back at (50, -2, 0).
		body.transform.position = Vector3.zero;
		Run("wait 1.2");
		Assert.False(Active("Blast") || body.isKinematic);
		// 6.4 s after the wheel left, the bridge is kinematic again with gravity off.
		Run("wait 5.1");
		Assert.True(body.isKinematic && !body.useGravity);
		Assert.Equal(new Vector3(50, -2, 0), body.transform.position);
	}

	[Fact]
	public void LoadingScreen_LoadsPendingSceneKeepingManagers()
	{
		Play("LevelEditor");
		GameObject managers = GameObject.Find("Managers");
		Run("press LevelEditorController GoHome");
		Assert.Contains("Scene: LoadingScene", Output);
		Assert.Equal("MENU_BIKEMASTER", loading.levelname);
		Assert.True(Active("Menu_BikeMaster"));
		Assert.False(Active("LevelEditorController"));
		Assert.NotNull(managers);
		// The same Managers object is found before and after the load.
		Assert.Same(managers, GameObject.Find("Managers"));
	}

	[Fact]
	public void PlayerPrefManager_KeepsIntStringAndIntArrayValues()
	{
		Play("Userlevelcomplete");
		Assert.Equal(1, PlayerPrefManager.getIntVal("i"));
		Assert.Equal(new int[3], PlayerPrefManager.getIntArrayVal("a", 0, 3));
		PlayerPrefManager.setIntVal("i", 7);
		PlayerPrefManager.setStrVal("s", "x");
		PlayerPrefManager.setIntArrayVal("a", new[] { 4, 5 });
		Assert.Equal(7, PlayerPrefManager.getIntVal("i"));
		Assert.Equal("x", PlayerPrefManager.getStrVal("s"));
		Assert.Equal(new[] { 4, 5 }, PlayerPrefManager.getIntArrayVal("a"));
	}

	/// <summary>
	/// After a finish or a crash, a Stone hit adds no crash: the finish row expects no change and
	/// the Rock row exactly one.
	/// </summary>
	[Theory]
	[InlineData("LevelComplete_End", 0)]
	[InlineData("Rock", 1)]
	public void SecondHit_CountsNoCrashAfterFinishOrCrash(string first, int crashes)
	{
		int before = Leveltarget.count;
		Play("LevelEditor", "enter Body " + first, "enter Body Stone");
		Assert.Equal(before + crashes, Leveltarget.count);
	}

	[Fact]
	public void TutorialTap_LoadsNothingBeforePromptSlidIn()
	{
		// Taps before the finish and at 3 s after it load nothing; the prompt test taps at 4.5 s.
		Play("TutorialScene", "tap 640 187", "enter Body LevelComplete_End", "wait 3", "tap 640 187");
		Assert.Equal("TutorialScene", Application.loadedLevelName);
	}

	[Fact]
	public void EditorNotices_ReachOnlyTheLiveControllerAfterReload()
	{
		Play("LevelEditor");
		Play("LevelEditor");
		LevelEditorController.NotifyLevelFail();
		// After two editor starts, a fail notice prints exactly one line.
		Assert.Single(Output.Split(Environment.NewLine), "-- level failed");
	}

	[Fact]
	public void AppPause_OpensNoPausePanelAfterCompletion()
	{
		// Unlike the pause in the controller test, no panel opens once the level is completed.
		Play("LevelEditor", "press LevelEditorController levelCompleted", "press LevelEditorController OnApplicationPause");
		Assert.False(Active("PausePanel"));
	}
}
