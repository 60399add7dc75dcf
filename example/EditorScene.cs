/*
 * Builds the level editor scene on top of the full game scene: it first runs GameScene.Build, then
 * hands that scene's fail, results, pause and share components to a new LevelEditorController, so
 * both scenes work through one set of panels. It then adds the editor's own hidden game-over
 * summary, a publish popup, a hidden completion board, the tutorial bar, photo capture and the
 * shared rider. It ends with a finish line flagged as the editor's.
 */
using UnityEngine;
using UnityEngine.UI;
using static Kit;

/// <summary>
/// LevelEditor: what Game_Main holds, plus the editor's controller and panels, its tutorial help,
/// photo capture and a rider with a finish line.
/// </summary>
public static class EditorScene
{
	public static void Build()
	{
		// This must come first, because every editor reference below is read from the controller
		// it returns.
		GameController game = GameScene.Build();
		LevelEditorController editor = Add<LevelEditorController>("LevelEditorController");
		editor.lvlFialScriptRef = game.levelFailRef.levelFail_BMRef;
		editor.lvlCompleteScriptRef = game.lvlCompleteScriptRef;
		editor.pauseScriptRef = game.pauseScriptRef;
		editor.onetimeRef = game.ShareLevelUnlockRef;
		editor.GameOver = Obj("EditorGameOver", null, false);
		// The three labels come in order: level score, flips, total.
		editor.summaryTxts = Labels(editor.GameOver, "EditorLevelScore", "EditorFlips", "EditorTotal");
		editor.publishScriptRef = Add<publishPop_BM>("publishPop_BM");
		editor.publishScriptRef.panel = Obj("PublishPanel", editor.publishScriptRef.gameObject, false);
		editor.publishScriptRef.codeText = Label("CodeText", editor.publishScriptRef.panel);
		MainView view = Add<MainView>("MainView");
		view.NewlevelCompletesetup = Obj("NewlevelCompletesetup", view.gameObject, false);
		Gui("CompleteBoard", view.NewlevelCompletesetup, 0.5f, 0.5f).enabled = false;
		Gui("EditAgainBtn", view.NewlevelCompletesetup, 0.5f, 0.3f).enabled = false;
		Help(view);
		Photos();
		RiderScenes.Rider();
		Add<LevelFinishTrigger>("EditorFinishLine").isEditor = true;
	}

	/// <summary>
	/// Builds the tutorial bar: object and theme lists, the toolbar buttons kept as GameObjects,
	/// and a help holder whose image holds seven blank sprites named Help1 to Help7.
	/// </summary>
	static void Help(MainView view)
	{
		Tutorialhelp help = Add<Tutorialhelp>("Tutorialhelp");
		GameObject bar = help.gameObject;
		help.Objlistpar = Obj("ObjectList", bar);
		// The object list gets two inventory entries and one theme entry as its children.
		Add<Button>("InventoryObj", help.Objlistpar);
		Add<Button>("InventoryObj", help.Objlistpar);
		Add<Button>("ThemeObj", help.Objlistpar);
		help.Themeslistpar = Obj("ThemesList", bar);
		help.Inventorybtn = Add<Button>("InventoryBtn", bar).gameObject;
		help.Themebtn = Add<Button>("ThemeBtn", bar).gameObject;
		help.Scorebar = Obj("ScoreBar", bar);
		help.Inventorylist = Add<ScrollRect>("InventoryScroll", bar).gameObject;
		help.Snapbtn = Add<Button>("SnapBtn", bar).gameObject;
		help.Themesbtn = Add<Button>("ThemesBtn", bar).gameObject;
		help.Endpointbtn = Add<Button>("EndPointBtn", bar).gameObject;
		help.Startpointbtn = Add<Button>("StartPointBtn", bar).gameObject;
		help.Testlevelbtn = Add<Button>("TestLevelBtn", bar).gameObject;
		help._Inventlist = help.Inventorylist.AddComponent<InventoryList>();
		help._mainview = view;
		help.HelpHolder = Obj("HelpHolder", bar);
		help.Help_images = Add<Image>("HelpImage", help.HelpHolder).gameObject;
		help.Help_images.AddComponent<TutSprite>().tutImages = Blanks("Help", 7);
		help.Arrow = Obj("Arrow", help.HelpHolder);
		// The OK button starts hidden, while the arrow and help image start active.
		help.okBtn = Obj("OkBtn", help.HelpHolder, false);
	}

	/// <summary>
	/// Two photo slots sit at height 0.8, at x 0.2 and 0.4, and the album's first image slot gets a
	/// new Image.
	/// </summary>
	static void Photos()
	{
		capture camera = Add<capture>("capture");
		camera.Photo = new[] { Gui("Photo1", camera.gameObject, 0.2f, 0.8f), Gui("Photo2", camera.gameObject, 0.4f, 0.8f) };
		showphotos album = Add<showphotos>("showphotos");
		album.Image[0] = Add<Image>("PhotoImage", album.gameObject);
	}
}
