/*
 * Builds the main menu scene: a camera and a bike first, then the menu page, the store, and the
 * level selection with its tile carousel, upgrade page and rate dialog. It finishes with a page
 * controller and a menu ad handler. The order matters because LevelSelection looks up Main Camera
 * and SelectWorld_BM by name, so both must already exist and be active.
 * AllMenuController_BikeMaster receives the menu, the level selection, a hidden user levels page
 * and the store page, and opens one of them in its Start.
 */
using UnityEngine;
using UnityEngine.UI;
using static Kit;

/// <summary>
/// MENU_BIKEMASTER: the main menu, level selection with its carousel, upgrade page, rate dialog and store.
/// </summary>
public static class MenuScene
{
	public static void Build()
	{
		Obj("Main Camera").AddComponent<Camera>();
		GameObject bike = Obj("Bike");
		// The bike is placed 10 units along z, and level selection keeps it as MyBike.
		bike.transform.position = new Vector3(0, 0, 10);
		Menu_BikeMaster menu = Menu();
		StorePage_BM storePage = Store();
		LevelSelection_BikeMaster levels = LevelSelection(menu, bike);
		AllMenuController_BikeMaster pages = Add<AllMenuController_BikeMaster>("AllMenuController_BikeMaster");
		pages.menu = menu;
		pages.levelSelection = levels;
		pages.userLevelsPage = Obj("UserLevelsPage", null, false);
		pages.storePage = storePage.gameObject;
		MenuAdHandler ad = Add<MenuAdHandler>("MenuAdHandler");
		ad.menuAdBg = Add<Image>("MenuAdImage", ad.gameObject);
	}

	static Menu_BikeMaster Menu()
	{
		Menu_BikeMaster menu = Add<Menu_BikeMaster>("Menu_BikeMaster");
		menu.menuPage = Obj("MenuPage", menu.gameObject, false);
		menu.signedInLook = Obj("SignedIn", menu.menuPage);
		menu.signedOutLook = Obj("SignedOut", menu.menuPage);
		menu.rateButton = Obj("RateButton", menu.menuPage);
		return menu;
	}

	static StorePage_BM Store()
	{
		// This also builds the store buttons and the world selector that LevelSelection later
		// finds by name. The store page itself starts hidden.
		GameScene.Store();
		Add<SelectWorld_BM>("SelectWorld_BM");
		return Add<StorePage_BM>("StorePage", null, false);
	}

	static LevelSelection_BikeMaster LevelSelection(Menu_BikeMaster menu, GameObject bike)
	{
		LevelSelection_BikeMaster levels = Add<LevelSelection_BikeMaster>("LevelSelection_BikeMaster");
		GameObject page = Obj("LevelSelectionPage", levels.gameObject, false);
		levels.objs = new[] { page };
		// Index 0 is Title, which also gets the Image used with the two World title sprites.
		levels.objectsType1 = Objs(page, "Title", "BackBtn", "UnlockLevelsOffer");
		levels.objectsType2 = Objs(page, "WorldBtn");
		levels.objectsType3 = new[] { Add<Image>("Shade", page).gameObject };
		levels.title = levels.objectsType1[0].AddComponent<Image>();
		levels.titleImgs = Blanks("World", 2);
		levels.Mypoints = Objs(levels.gameObject, "Point1", "Point2", "Point3", "Point4", "Point5", "Point6", "Point7");
		// Only the seventh point is moved, to (0, 5, -20); the other six stay at their parent's
		// origin.
		levels.Mypoints[6].transform.position = new Vector3(0, 5, -20);
		levels.myCamera = GameObject.Find("Main Camera");
		levels.MyBike = bike;
		levels.menuScriptRef = menu;
		levels.worldSelectionRef = GameObject.Find("SelectWorld_BM").GetComponent<SelectWorld_BM>();
		levels.levelButtonsCreatorRef = Carousel(page);
		levels.upgradeScriptRef = Upgrade();
		levels.rateScriptRef = Rate();
		Add<LevelSelection>("LevelSelection", page).gameObject.AddComponent<Collider>();
		return levels;
	}

	static LevelButtonsCreator_BM Carousel(GameObject page)
	{
		// FocusPoint is a sibling of the carousel, not a child, so the slider's children are only
		// the tiles.
		GameObject focus = Obj("FocusPoint", page);
		LevelButtonsCreator_BM creator = Add<LevelButtonsCreator_BM>("Carousel", page);
		SliderControllerNew slider = creator.gameObject.AddComponent<SliderControllerNew>();
		creator._sprits = Blanks("Tile", 15);
		creator.lvlButtons = new LevelSObject[15];
		for (int i = 0; i < 15; i++)
		{
			LevelSObject tile = Add<LevelSObject>("Level" + (i + 1), creator.gameObject);
			// Tiles sit 10 units apart along x. SliderControllerNew reads its spacing from its
			// first two children, so it snaps in steps of 10 and stays between 0 and -140 from its
			// start.
			tile.transform.localPosition = new Vector3(10 * i, 0, 0);
			tile.objToCheck = focus.transform;
			tile.lvlNumber = Add<TextMesh>("Number", tile.gameObject);
			// Tile numbers count from 1.
			tile.lvlNumber.text = (i + 1).ToString();
			tile.skin = tile.gameObject.AddComponent<SpriteRenderer>();
			tile.star1 = Obj("Star1", tile.gameObject);
			tile.star2 = Obj("Star2", tile.gameObject);
			tile.star3 = Obj("Star3", tile.gameObject);
			tile.sliderControlerRef = slider;
			tile.levelsBtnCreatorRef = creator;
			creator.lvlButtons[i] = tile;
		}
		return creator;
	}

	static UpgradePage_BikeMaster Upgrade()
	{
		UpgradePage_BikeMaster upgrade = Add<UpgradePage_BikeMaster>("UpgradePage_BikeMaster");
		upgrade.page = Obj("UpgradePage", upgrade.gameObject, false);
		Obj("RideBtn", upgrade.page);
		Add<UpgradeController_BM>("UpgradeController_BM").bikeOnShow = 1;
		return upgrade;
	}

	static RateUs_BM Rate()
	{
		RateUs_BM rate = Add<RateUs_BM>("RateUs_BM");
		rate.panel = Obj("RatePanel", rate.gameObject, false);
		rate.msgText = Label("RateText", rate.panel);
		return rate;
	}
}
