using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

#if UNITY_5_3 || UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif
public class GameController : MonoBehaviour
{
	public LevelFailManager levelFailRef;
	public LevelfailWatchVideo watchVideoRef;
	public LevelComplte_BikeMaster lvlCompleteScriptRef;
	public Pause_BikeMaster pauseScriptRef;
	public SkipLevel_BM skipLvlRef;
	public oneTimeShare ShareLevelUnlockRef;
	public LevelClear_BikeMaster levelClearRef;


	public GameObject _congratulationPopup;
    public GameObject _ratepopup;

    public GameObject GameOver;
	public Text[] summaryTxts;

	public Color saveColor;
	private int flips;
	private int LvlScore = 0;
	public static GameController Instance;

	public static int[] fixedscores = {1000,1500,2000,2500,3000,3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,8500,9000,9500,10000,10500,11000,11500,12000,12500,13000,13500,14000,14500,15000,15500};
	public static int[] levelscores = { 1000,1500,2000,2500,3000,3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,8500,9000,9500,10000,10500,11000,11500,12000,12500,13000,13500,14000,14500,15000,15500};

	public static int TotalScore = 0;
	public static int starsCollected = 0;
    public static Vector3 savepoint = Vector3.one;
	public static int totalFails =0;
	public static string WonedReward = "0";
    public GameObject unlockall;
    private float[] effectXOffsets = new float[] { 3, 1.5f, 0, 3, 1.5f, 0 };

	public delegate void LevelFail();
	public static event LevelFail levelFailEvent;
	public static bool isLevelCompleted = false;

	public delegate void LevelComplete();
	public static event LevelComplete levelCompleteEvent; 

	public delegate void LevelClear();
	public static event LevelClear LevelClearevent;

	private static Vector3 lcEffectsPos = Vector3.zero;

	void Start()
	{
        unlockall.SetActive(false);
        WonedReward = "0";
		Menu_BikeMaster.keyCollectedNumber =0;
		if (MyAdsManager.myScript) {
			MyAdsManager.myScript.IngameAd (LevelSelection_BikeMaster.SelectedLevel);
		}
	}
	void OnApplicationPause ()
	{
	}
	void OnEnable()
	{

		if (Instance == null) {
			Instance = this;
		}
		print("----------Menu_BikeMaster.keyCollectedNumber-----------");
		levelFailEvent += new LevelFail (levelFailed);
		levelCompleteEvent += new LevelComplete (levelCompleted);
		LevelClearevent += new LevelClear (LevelCleared);
		isLevelCompleted = false;
		GameObject levelsHolder = GameObject.Find ("AllLevelsHolder");
		levelsHolder.transform.GetChild (0).transform.gameObject.SetActive (true);
		levelsHolder.transform.GetChild (0).transform.GetComponent<LevelsManager> ().instantiateLevels ();
		StaticVariables.eGameState = InGameState.GamePlay;
	}

	void OnDisable()
	{
		if (Instance != null) {
			Instance = null;

		}
		levelFailEvent -= new LevelFail (levelFailed);
		levelCompleteEvent -= new LevelComplete (levelCompleted);
		LevelClearevent -= new LevelClear (LevelCleared);
	}
		
	private void levelFailed()
	{
		Debug.Log ("-- level failed " + LevelSelection_BikeMaster.SelectedLevel);
		if (levelFailRef && watchVideoRef) {
			if (savepoint != Vector3.one) {

				print("save Point Is there......................----------");
				watchVideoRef.gameObject.SetActive(true);
			} else {
				levelFailRef.gameObject.SetActive (true);
			}		
		}
		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM ();
			SoundManager.obj.PlaySource1Clip (1, 0.5f);
			SoundManager.obj.stopBikeSound ();
		}
		levelscores[LevelSelection_BikeMaster.SelectedLevel-1] -= 100;
		levelscores[LevelSelection_BikeMaster.SelectedLevel-1] = Mathf.Clamp(levelscores[LevelSelection_BikeMaster.SelectedLevel-1],fixedscores[LevelSelection_BikeMaster.SelectedLevel-1]/2,fixedscores[LevelSelection_BikeMaster.SelectedLevel-1]);
		totalFails++;
		if (totalFails >= 15)
			totalFails = 0;
		PluginManager.Instance.ShowLevelFailedInterstitialAd ();
	}

	private void LevelCleared()
	{
		Debug.Log ("NotifyClear");
		LevelClear_BikeMaster._instance.Open ();
	}

		void failRunActions(){
	}

	public void LevelFailed ()
	{	
		if (isLevelCompleted) {
			return;
		}
		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM ();
			SoundManager.obj.PlaySource1Clip (0, 1f);
		}
		if(SoundManager.obj)
		{
			SoundManager.obj.PlaySource3Clip ( 0, 0f, " no char sound");
		}
		StopCamera ();

		MultiPlayerFinish (false);

	}
	void bikeNonKinematic()
	{
		BikeUpgrade.Instance.Bike.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
	}

	public void levelCompleted()
	{
		if (isLevelCompleted) {
			return;
		}

		// Stop Sounds;
		if(SoundManager.obj)
		{
			SoundManager.obj.StopBgM ();
			SoundManager.obj.PlaySource1Clip (0, 1f);
		}
		if(SoundManager.obj)
		{
			SoundManager.obj.PlaySource3Clip ( 0, 0f, " no char sound");
		}

		//stop camera
		StopCamera();
		if(Menu_BikeMaster.IsMultiPlayer)
		{
			MultiPlayerFinish(true);
			return;
		}
		
		LvlScore = levelscores[LevelSelection_BikeMaster.SelectedLevel-1];
		levelscores[LevelSelection_BikeMaster.SelectedLevel-1] = fixedscores[LevelSelection_BikeMaster.SelectedLevel-1];
		TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
		TotalScore += LvlScore;
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore,TotalScore);
		lvlCompleteScriptRef.Invoke("Open",0f);

		UnlockNextLevel();

		StartCoroutine(showLevelCompAnim());

		if (LevelSelection_BikeMaster.SelectedLevel == 3)
		{
			if(AchievementUnlockHandler.myScript){
				AchievementUnlockHandler.myScript.EasyPeasy_Second();
			}
		} 
		else if (LevelSelection_BikeMaster.SelectedLevel == 5)
		{
			if(AchievementUnlockHandler.myScript){
				AchievementUnlockHandler.myScript.JustHalfwayThere_Forth();
			}
		}
		else if (LevelSelection_BikeMaster.SelectedLevel == 7)
		{
			if(AchievementUnlockHandler.myScript){
				AchievementUnlockHandler.myScript.Journeyman_Seventh();
			}
		}

		else if (LevelSelection_BikeMaster.SelectedLevel == 10)
		{
			if(AchievementUnlockHandler.myScript){
				AchievementUnlockHandler.myScript.GhostUnBeaten_Tenth();
			}
		}

        Debug.Log("PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked):" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));
        if (!GameDataHandler.Instance.GameData.isRated && (ServerDataHandler.Instance.BaseData.RatePopUp.levelNumbers.Contains(PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1) - 1)))
        {
            _ratepopup.SetActive(true);
        }
        if (ServerDataHandler.Instance.BaseData.SharePopUp.levelNumbers.Contains(PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1) - 1))
        {
            PluginManager.Instance.ShowSharePopUp();
        }
	}

 
	public void UnlockNextLevel (){

		int tempLevelUnlockNumber = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked,1);
		if (SelectWorld_BM.selectedWorld == 1) {
			tempLevelUnlockNumber = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1);
			CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW1;
		} else
		if (SelectWorld_BM.selectedWorld == 2) {
			tempLevelUnlockNumber = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked,1);
			CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW2;
		}

		if (tempLevelUnlockNumber == LevelSelection_BikeMaster.SelectedLevel && tempLevelUnlockNumber < CreateLevelButtons_BM.totalLevelsInGame && !DailyChallangePage_BM.isDailyChalLevelPlaying) {
			tempLevelUnlockNumber++;
			WonedReward = 2000+"";
		}
		PlayerPrefManager.setIntVal (PlayerPrefManager.levelsUnlocked,tempLevelUnlockNumber);
		
		if (SelectWorld_BM.selectedWorld == 1) {
			PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked,tempLevelUnlockNumber);
		} else if (SelectWorld_BM.selectedWorld == 2) {
			PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked,tempLevelUnlockNumber);
		}
        if (tempLevelUnlockNumber == 3 && PlayerPrefs.GetInt("onetime") == 0)
        {
            _congratulationPopup.SetActive(true);
        }
		if (DailyChallangePage_BM.isDailyChalLevelPlaying) 
		{WonedReward = 1000+"";
		}
	}	

	private void RunActionsLC(){
		}

	void DisplaySummary(){
		Debug.Log ("LvlScore :::::::::::::::: " + LvlScore);
		summaryTxts [0].text = "Level Score :   " + LvlScore;
		StoreManager.AddCoins (LvlScore);
		summaryTxts [2].text = "Total Score :   " + StoreManager.GetCoins ().ToString ();
		TotalScore = Mathf.Clamp (TotalScore, 0, 100090);
	}
		
	void StopCamera(){

		isLevelCompleted = true;		
	}

	public static void NotifyLevelFail ()
	{
		if (!isLevelCompleted) {
			levelFailEvent.Invoke ();
		}
	}

	public static void NotifylevelClear()
	{
		if (LevelClearevent != null) {
			LevelClearevent.Invoke ();
		}
	}
	public static void NotifyLevelComplete (Vector3 position)
	{
		lcEffectsPos = position + new Vector3 (0, -6, 0);
		levelCompleteEvent.Invoke ();
	}
	IEnumerator showLevelCompAnim()
	{
		for(int i=0;i<3;i++)
		{

			GameObject eff =  GameObject.Instantiate (GameEffectsControler.instance.EndParticleEffects[i]);
			eff.transform.position = lcEffectsPos - new Vector3 (effectXOffsets[i], 0, 0);
			yield return new WaitForSeconds (0.5f);
		}
	}
	public void GoHome()
	{
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");
		totalFails =0;
	}



	public void MultiPlayerFinish(bool isWin)
	{

	}
}
