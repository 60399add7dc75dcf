/*
 * Runs the level-selection screen. OnEnable registers mee, plays the entrance tweens, clears the
 * daily-challenge flag and sets Menu_BikeMaster.iAmIn. Open activates objs, moves the camera to
 * point 6 unless arriving from the menu, and hides the unlock offer when the selected world is
 * fully unlocked. The static SelectedLevel is written by LevelSObject tiles and read here by
 * OpenUpgrade and by the level-complete panel. Update keeps the camera aimed at the bike.
 */
using UnityEngine;
using SimpleJSON;

public class LevelSelection_BikeMaster : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;
    public UpgradePage_BikeMaster upgradeScriptRef;
    public LevelButtonsCreator_BM levelButtonsCreatorRef;
    public SelectWorld_BM worldSelectionRef;
    public RateUs_BM rateScriptRef;
    public GameObject[] objs;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public UnityEngine.UI.Image title;
    public Sprite[] titleImgs;

    public static LevelSelection_BikeMaster mee;
    public GameObject[] Mypoints;
    public GameObject myCamera;
    public GameObject MyBike;
    int levelsUnlocked = 1;
    /// <summary>
    /// 1-based level number, with 0 meaning no tile has been focused; other screens index arrays
    /// with both SelectedLevel and SelectedLevel - 1.
    /// </summary>
    public static int SelectedLevel = 0;
    float moveValue = 100;

    void Start()
    {

        StoreButtonHandler.instance.CheckUnlock();

    }

    void OnDisbale()
    {
        mee = null;
    }

    public void showrating()
    {
        Debug.Log("showrate");
        rateScriptRef.Open();
        rateScriptRef.AssignText("Rate to support");
    }
    public void Open()
    {
        foreach (GameObject _gObj in objs)
        {
            _gObj.SetActive(true);
        }

        if (Menu_BikeMaster.iAmIn != "menu")
        {
            // Mypoints must hold at least seven entries.
            myCamera.transform.position = Mypoints[6].transform.position;

        }

        print("-----------------------------------Rating" + SelectedLevel);
        if (SelectWorld_BM.selectedWorld == 1)
        {
            // The unlock-levels offer is hidden once the chosen world has all its levels unlocked.
            if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW1)
            {
                objectsType1[2].SetActive(false);
            }
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW2)
            {
                objectsType1[2].SetActive(false);
            }
        }
    }

    void OnEnable()
    {
        mee = this;

        foreach (GameObject _gObj in objectsType1)
        {
            // objectsType1 slides in from above and objectsType2 from below, both over one second,
            // while objectsType3 fades in.
            iTween.MoveFrom(_gObj, iTween.Hash("y", _gObj.transform.position.y + moveValue, "time", 1));
        }
        foreach (GameObject _gObj in objectsType2)
        {
            iTween.MoveFrom(_gObj, iTween.Hash("y", _gObj.transform.position.y - moveValue, "time", 1));
        }
        foreach (GameObject _gObj in objectsType3)
        {
            iTween.FadeFrom(_gObj, iTween.Hash("a", 0, "time", .5f));
        }


        // Entering level selection ends any daily-challenge run, so the level-complete panel does
        // not pay the daily bonus for a normal level.
        DailyChallangePage_BM.isDailyChalLevelPlaying = false;

        // Open compares this value with "menu" to decide whether to move the camera.
        Menu_BikeMaster.iAmIn = "LevelSelection";
    }




    public void Close()
    {
        foreach (GameObject _gObj in objs)
        {
            _gObj.SetActive(false);
        }
    }

    public void OpenWorldSelection()
    {
        Close();
        menuScriptRef.Open(0f);
    }


    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

    public void StoreLevlsunlock()
    {
        Debug.Log("unlock levels..");
        BtnAct_AdsRelated.myScript.Call_PuchaseCheck(0);
    }
    public void unlockalllevels()
    {
        // Marks all levels unlocked in both worlds, then rebuilds the tiles so the lock tint
        // updates.
        PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, CreateLevelButtons_BM.totalLevelsInGameW1);
        PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, CreateLevelButtons_BM.totalLevelsInGameW2);
        objectsType1[2].gameObject.SetActive(false);

        if (LevelButtonsCreator_BM.mee)
        {
            LevelButtonsCreator_BM.mee.RefreshTiles();
        }

    }


    void Update()
    {
        // Re-aims the camera at the bike every frame.
        myCamera.transform.LookAt(MyBike.transform);
    }

    public void OpenUpgrade()
    {
        // Before any tile is focused SelectedLevel is 0 and nothing opens; a locked level sends the
        // player to the store instead.
        if (SelectedLevel < 1)
        {
            return;
        }
        // Tiles are stored 0-based, so SelectedLevel 4 reads lvlButtons[3]; isLock 0 means
        // unlocked, matching the tint rule in LevelSObject.
        if (levelButtonsCreatorRef.lvlButtons[SelectedLevel - 1].isLock == 0)
        {
            Close();
            upgradeScriptRef.Open();
        }
        else
        {
            AllMenuController_BikeMaster.instance.OpenStore();
        }
    }


}
