/*
 * Handles end-of-level flow in the level editor through three static events. OnEnable subscribes
 * this instance's handlers, OnDisable removes them, and the static Notify methods raise the events
 * from other code. On completion, it adds LvlScore to the saved total score, switches the audio
 * and opens the level-complete panel after 1.5 s. It also spawns three finish effects near the
 * position given to NotifyLevelComplete and sets isLevelCompleted. That flag stops the finish
 * trigger from firing again and stops app pauses from opening the pause panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelEditorController : MonoBehaviour
{
    public delegate void LevelFail();
    public delegate void LevelComplete();

    public static event LevelFail levelFailEvent;
    public static event LevelComplete levelCompleteEvent;
    /// <summary>
    /// Set to false on every enable and by RetryLevelEditor, and set to true by StopCamera when a
    /// level completes.
    /// </summary>
    public static bool isLevelCompleted = false;

    public static int TotalScore = 0;
    /// <summary>
    /// Both tables hold 30 entries rising by 500: entry i is 1000 + 500 × i, so index 0 is 1000 and
    /// index 29 is 15500.
    /// </summary>
    public static int[] fixedscores = { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500 };
    public static int[] levelscores = { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500 };
    public static int starsCollected = 0;
    public static Vector3 savepoint = Vector3.one;

    /// <summary>
    /// Finish point saved by the static NotifyLevelComplete and read by showLevelCompAnim; it is
    /// static because the notifier has no instance.
    /// </summary>
    static Vector3 lcEffectsPos = Vector3.zero;

    public LevelFail_BikeMaster lvlFialScriptRef;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;
    public Pause_BikeMaster pauseScriptRef;
    public publishPop_BM publishScriptRef;
    public oneTimeShare onetimeRef;

    public static LevelEditorController instance;

    public GameObject GameOver;

    public delegate void LevelClear();
    private
    int flips;
    public UnityEngine.UI.Text[] summaryTxts;

    int LvlScore;

    /// <summary>
    /// showLevelCompAnim reads only the first three offsets.
    /// </summary>
    float[] effectXOffsets = new float[]{3, 1.5f, 0, 3, 1.5f, 0};

    public static event LevelClear LevelClearevent;




    void Start()
    {
        instance = this;
    }
    void OnApplicationPause()
    {
        // Pausing the app opens the pause panel only while the level is unfinished and a pause
        // panel is assigned.
        if (!isLevelCompleted && pauseScriptRef)
        {
            pauseScriptRef.Open();
        }
    }

    void OnEnable()
    {
        Debug.Log("1------------------------------");
        levelFailEvent += new LevelFail(levelFailed);
        levelCompleteEvent += new LevelComplete(levelCompleted);
        LevelClearevent += new LevelClear(LevelCleared);

        isLevelCompleted = false;
    }

    void OnDisable()
    {
        Debug.Log("2------------------------------");
        // Removing a newly built delegate still unsubscribes, because delegate equality compares
        // the target and method, not the delegate object.
        levelFailEvent -= new LevelFail(levelFailed);
        levelCompleteEvent -= new LevelComplete(levelCompleted);
        LevelClearevent -= new LevelClear(LevelCleared);
    }

    void levelFailed()
    {
        Debug.Log("-- level failed");
    }

    void levelCompleted()
    {
        // Reads the saved total (0 if none), adds LvlScore and writes it back; LvlScore is set in
        // DisplaySummary and is 0 until that runs.
        TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
        TotalScore += LvlScore;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, TotalScore);


        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }

        // Invoke by name runs the panel's Open after 1.5 s, so the finish effects play first.
        lvlCompleteScriptRef.Invoke("Open", 1.5f);

        StartCoroutine(showLevelCompAnim());


        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0f, " no char sound");
        }

        StopCamera();

        Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));
    }

    void LevelCleared()
    {
        Debug.Log("NotifyClear");
        LevelClear_BikeMaster._instance.Open();
    }

    void RunActionsLC()
    {
    }

    void DisplaySummary()
    {
        // The int overload of Random.Range returns 100 to 499; the total shown is the saved total
        // plus this value, for example 2000 + 250 = 2250.
        LvlScore = Random.Range(100, 500);
        print("LvlScore ++++++++++++++++++++++++ " + LvlScore);
        summaryTxts[0].text = "Level Score :   " + LvlScore;
        summaryTxts[1].text = "FLips :    0";
        summaryTxts[2].text = "Total Score :   " + (PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0) + LvlScore);
    }

    void StopCamera()
    {
        isLevelCompleted = true;
    }





    // Notify Functions

    public static void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail.. in level editor " + Application.loadedLevelName);
        levelFailEvent();
    }

    public static void NotifyLevelComplete(Vector3 position)
    {
        // The position is stored before the event is raised, so the effect coroutine started by
        // levelCompleted sees it.
        lcEffectsPos = position;
        Debug.Log("pos to celebrate");
        levelCompleteEvent();
    }
    public static void NotifylevelClear()
    {
        Debug.Log("3------------------------------");
        Debug.Log("LevelClearevent");
        // When no controller is subscribed, a level-clear notification only logs.
        if (LevelClearevent != null)
        {

            LevelClearevent();
        }
        else
        {
            Debug.Log("LevelClearevent_null");
        }
    }

    IEnumerator showLevelCompAnim()
    {
        // Spawns three end effects half a second apart, each shifted left of the finish point by
        // its effectXOffsets entry.
        for (int i = 0; i < 3; i++)
        {
            // EndParticleEffects must hold at least three entries; effect i appears at the finish
            // point moved left by effectXOffsets[i].
            GameObject eff = Instantiate(GameEffectsControler.instance.EndParticleEffects[i]);
            eff.transform.position = lcEffectsPos - new Vector3(effectXOffsets[i], 0, 0);
            yield return new WaitForSeconds(.5f);
        }
    }
    public void GoHome()
    {

        StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
        SceneManager.LoadScene("LoadingScene");
    }

    public void CheckBack()
    {
    }



    public void ShowPublish(string code)
    {
        publishScriptRef.Open();
        publishScriptRef.ShowPublishedCode(code);
    }




    public void Continue_UserLevel()
    {


        // Reopens the menu at page 2 instead of the default page.
        AllMenuController_BikeMaster.startwithPage = 2;
        StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
        SceneManager.LoadScene("LoadingScene");
    }
}
