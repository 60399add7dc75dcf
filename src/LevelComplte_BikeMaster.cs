/*
 * Runs the level-complete panel. When the panel is enabled, it plays staggered iTween entrance
 * animations and saves the best key count for the selected level in PlayerPrefs. It then schedules
 * star pop-ins for the keys collected, pays the level-score coins (plus a daily-challenge bonus
 * when that mode is on) and queues the ad and share or rate prompts. Anim2 follows the
 * objectsType3 scale-ins to show a random badge line and pop in objectsType6. Replay, GoHome and
 * NextLevel each set StaticVariables._SceneToLoad to the menu scene and then load LoadingScene.
 * DoubleReward repeats the level-score coin award.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;

public class LevelComplte_BikeMaster : MonoBehaviour {

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
	public GameObject[] objectsType5;
	public GameObject[] objectsType6;
	public GameObject dailyChallangeObject;
	public Text textToShow;

	public GameObject keysGained1;
	public GameObject keysGained2;
	public GameObject keysGained3;

	public Text[] summaryTxts;

	public static LevelComplte_BikeMaster instance;

	public GameObject _unlockEverything;

	/// <summary>
	/// Coin reward for the selected level, read from StoreManager.LevelScores_KingOfBikes at index
	/// SelectedLevel - 1; it stays 0 when SelectedLevel is 0.
	/// </summary>
	int LvlScore;

	public Toggle canShare;
	public Share_BM script_share_BM;


	float moveValue = 200;
	/// <summary>
	/// Anim2 picks one of these at random; Random.Range with int bounds excludes the upper bound,
	/// so indices 0 to 2 are drawn and none is out of range.
	/// </summary>
	string[] BadgeNames = { "Good Job!", "Exciting Drive!", "You did it!" };

	void OnEnable() {
		StaticVariables.eGameState = InGameState.LevelComplete;
		// Clears the text on the sixth objectsType2 entry, so that array must hold at least six
		// objects, each reached again by the scale loop below.
		objectsType2[5].GetComponent<Text>().text = string.Empty;
		float delay = .5f;


		foreach (GameObject _gObj in objectsType1) {
			// Each object slides down into place from moveValue (200) units above its resting y, after
			// half a second.
			iTween.MoveFrom(_gObj, iTween.Hash("y", _gObj.transform.position.y + moveValue, "time", .5f, "delay", .5f));
		}
		foreach (GameObject _gObj in objectsType2) {
			// Each entry grows from zero over one second, starting 0.2 s after the one before:
			// with three entries the delays are 0.5, 0.7 and 0.9 s.
			iTween.ScaleFrom(_gObj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
			delay += .2f;
		}

		// delay restarts at 0.2 here; after this loop it equals 0.2 plus 0.1 per objectsType3
		// entry, and that sum is the Anim2 delay.
		delay = .2f;
		foreach (GameObject _gObj in objectsType3) {

			iTween.ScaleFrom(_gObj, iTween.Hash("Scale", Vector3.zero, "time", .3f, "delay", delay, "easeType", iTween.EaseType.easeInOutBack));
			delay += .1f;
		}

		foreach (GameObject _gObj in objectsType4) {
			// These fade in only after a fixed two-second delay, once the earlier tweens have
			// mostly run.
			iTween.FadeFrom(_gObj, iTween.Hash("alpha", 0, "time", .5f, "delay", 2));
		}
		foreach (GameObject _gObj in objectsType5) {
			// These slide in from moveValue units to the left with no delay.
			iTween.MoveFrom(_gObj, iTween.Hash("x", _gObj.transform.position.x - moveValue, "time", .5f, "delay", 0));
		}

		foreach (GameObject _gObj in objectsType6) {
			// Hidden here so that Anim2 can reveal them with its own pop-in.
			_gObj.SetActive(false);
		}
		// Example: with four objectsType3 entries, the last scale-in starts at 0.5 s and lasts 0.3
		// s, while Anim2 fires at 0.6 s.
		Invoke("Anim2", delay);


		// --------------  Savepoint reset  ----------------

		 GameController.savepoint = Vector3.one;

		// ------------------------------------------------

		if (DailyChallangePage_BM.isDailyChalLevelPlaying) {
			// In a daily challenge run, the third objectsType2 entry is swapped for
			// dailyChallangeObject and 1000 coins are added; clearing both static flags means
			// enabling the panel again does not pay the bonus twice.
			objectsType2[2].SetActive(false);
			dailyChallangeObject.SetActive(true);
			StoreManager.AddCoins(1000,true);
			DailyChallangePage_BM.isDailyChalLevelPlaying = false;
			DailyChallengeTimer.DailyChallangeActive = false;
		}


        //-----------------------------

        print("keyCollectedNumber  :  " + Menu_BikeMaster.keyCollectedNumber);
        // The key count is stored per level under the key
        // StoreManager.KeysAccheivedInLevel[SelectedLevel]; GetInt gives 0 for a level with
        // nothing saved.
        print("StoreManager.KeysAccheivedInLevel  :  " + PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LevelSelection_BikeMaster.SelectedLevel]));


        // Clamped to three, so the stored value and the star branches below never exceed three
        // stars.
        if (Menu_BikeMaster.keyCollectedNumber >= 3)
        {
            Menu_BikeMaster.keyCollectedNumber = 3;
        }

        // Only a better result overwrites the stored count, so replaying with fewer keys keeps the
        // best; LevelSObject.displayStars reads this same value.
        if (Menu_BikeMaster.keyCollectedNumber > PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LevelSelection_BikeMaster.SelectedLevel]))
        {
            print("-----------------------" + LevelSelection_BikeMaster.SelectedLevel);

            PlayerPrefs.SetInt(StoreManager.KeysAccheivedInLevel[LevelSelection_BikeMaster.SelectedLevel], Menu_BikeMaster.keyCollectedNumber);
        }

        // Earned stars pop in 0.5 s apart and unearned ones are hidden; for example, 2 keys shows
        // stars at 0.5 s and 1.0 s and hides the third.
        if (Menu_BikeMaster.keyCollectedNumber >= 3) {
			Invoke("star1_Effect", 0.5f);
			Invoke("star2_Effect", 1.0f);
			Invoke("star3_Effect", 1.5f);
			print("**********3 Stars************");
		} else if (Menu_BikeMaster.keyCollectedNumber == 2) {
			Invoke("star1_Effect", 0.5f);
			Invoke("star2_Effect", 1.0f);
			keysGained3.gameObject.SetActive(false);
			print("**********2 Stars************");
		} else if (Menu_BikeMaster.keyCollectedNumber == 1) {
			Invoke("star1_Effect", 0.5f);
			keysGained2.gameObject.SetActive(false);
			keysGained3.gameObject.SetActive(false);
			print("**********1 Stars************");
		} else {
			keysGained1.gameObject.SetActive(false);
			keysGained2.gameObject.SetActive(false);
			keysGained3.gameObject.SetActive(false);
			print("**********0 Stars************");
		}

		//------------Setting Scores-----------------
		if (LevelSelection_BikeMaster.SelectedLevel > 0) {
			// SelectedLevel is 1-based while the score table is 0-based, so level 3 reads index 2;
			// level 0 skips the award entirely.
			LvlScore = StoreManager.LevelScores_KingOfBikes[LevelSelection_BikeMaster.SelectedLevel-1];
			print("LvlScore :::::::::::::::: " + LvlScore);
				summaryTxts[0].text = "Level Score :   " + LvlScore;
			StoreManager.AddCoins(LvlScore, false);
			summaryTxts[1].text = "Total Score :   " + StoreManager.GetCoins().ToString();
		}
		InGameInAppCalls.instance.LevelCompleteReference(this);

		GameController.Instance.unlockall.SetActive(true);


		if( MyAdsManager.myScript ){
			Invoke("AdCall", 0.1f);
		}
		// At most one of the share and rate prompts is requested, and share is tried first; the
		// rate prompt also requires the RatedAlready preference not to equal "Done".
		if( MyAdsManager.myScript && !StaticVariables.sv_bisShownShare && ShowShareCheck(LevelSelection_BikeMaster.SelectedLevel)){
			MyAdsManager.myScript.CheckShare(LevelSelection_BikeMaster.SelectedLevel, 0.25f);
		}else if( MyAdsManager.myScript && !StaticVariables.sv_bisShownRate && ShowRateCheck(LevelSelection_BikeMaster.SelectedLevel) && PlayerPrefs.GetString("RatedAlready") != "Done"){
			MyAdsManager.myScript.CheckRate(LevelSelection_BikeMaster.SelectedLevel, 0.25f);
		}
		
		// The unlock-everything offer is hidden once all bikes are owned and either world has all
		// its levels unlocked.
		if(PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) == "true"){
			if(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW1 || PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW2){
				_unlockEverything.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Invoked 0.1 s after enable, and only when MyAdsManager.myScript was set at that moment; it
	/// reads myScript again when it runs.
	/// </summary>
	void AdCall()
	{
		MyAdsManager.myScript.LevelCompAd(LevelSelection_BikeMaster.SelectedLevel);
	}

	//-----------STARS---------------

	void star1_Effect() {
		// Each star effect activates its key object and scales it down from three times its size
		// to normal over 0.2 s.
		keysGained1.gameObject.SetActive(true);
		iTween.ScaleFrom(keysGained1, iTween.Hash("x", 3, "y", 3, "time", 0.2f, "delay", 0, "easeType", iTween.EaseType.linear));
	}

	void star2_Effect() {
		keysGained2.gameObject.SetActive(true);
		iTween.ScaleFrom(keysGained2, iTween.Hash("x", 3, "y", 3, "time", 0.2f, "delay", 0, "easeType", iTween.EaseType.linear));
	}

	void star3_Effect() {
		keysGained3.gameObject.SetActive(true);
		iTween.ScaleFrom(keysGained3, iTween.Hash("x", 3, "y", 3, "time", 0.2f, "delay", 0, "easeType", iTween.EaseType.linear));
	}
    public void InviteFriends()
    {

    }

    void Anim2()
	{
		// Runs once, after the delay built in OnEnable, and picks the badge line at random each
		// time the panel completes.
		textToShow.text = BadgeNames[UnityEngine.Random.Range(0, BadgeNames.Length)];
		foreach (GameObject _gObj in objectsType6) {
			_gObj.SetActive(true);
			// Each objectsType6 entry is re-enabled and shrinks from ten times its size to normal
			// over 0.2 s.
			iTween.ScaleFrom(_gObj, iTween.Hash("Scale", Vector3.one * 10, "time", .2f, "delay", 0, "easeType", iTween.EaseType.easeInOutBack));
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
		// Resets Time.timeScale to 1 so game time runs at normal speed after the panel hides.
		Time.timeScale = 1f;
	}

	public void RetryLevelEditor() {

		// Clears the editor's completed flag before going back to the edit scene, because
		// LevelEditorController and LevelFinishTrigger both check isLevelCompleted.
		LevelEditorController.isLevelCompleted = false;
		MainView.mee.gotoEditScene();
		Close();
	}

	public void Open()
	{
		gameObject.SetActive(true);
		
		// Turns the share toggle on for levels that are multiples of five; for example, level 10
		// turns it on and level 7 leaves it as it was. The check on canShare skips this when no
		// toggle is assigned.
		if (  (LevelSelection_BikeMaster.SelectedLevel % 5 == 0) && (LevelSelection_BikeMaster.SelectedLevel != 1) && canShare) {
			canShare.isOn = true;
		}
	}

	public void Replay()
	{
		StaticVariables.eGameState = InGameState.LevelFail;
		// LoadingScene reads its target from StaticVariables._SceneToLoad, so that value must be
		// set before LoadScene is called.
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");
	}

	public void GoHome()
	{
		StaticVariables.eGameState = InGameState.None;
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");

		// This still runs after LoadScene, because Unity performs the scene switch on a later
		// frame rather than inside the call.
		GameController.totalFails = 0;
	}

	public void NextLevel()
	{
		StaticVariables.eGameState = InGameState.LevelComplete;

		// The menu reopens at page 1, and the star counter is cleared so the next run starts from
		// zero.
		AllMenuController_BikeMaster.startwithPage = 1;

		GameController.starsCollected = 0;
		LoadScene();
	}


	void LoadScene()
	{
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		SceneManager.LoadScene("LoadingScene");
	}


	public void Shareit()
    {

    }

	public void RateIt()
    {

    }



	bool ShowRateCheck(int _current){
		bool _isCheck = false;
		if( ServerDataHandler.Instance && ServerDataHandler.Instance.BaseData.RatePopUp.levelNumbers.Contains(_current)){
		}
		return _isCheck;
	}
	
	bool ShowShareCheck(int _current){
		bool _isCheck = false;
		if( ServerDataHandler.Instance && ServerDataHandler.Instance.BaseData.SharePopUp.levelNumbers.Contains(_current)){
		}
		return _isCheck;
	}
    public void DoubleReward()
    {
        // Repeats the OnEnable award by adding LvlScore again and refreshing both texts; a
        // SelectedLevel below 1 returns early because index SelectedLevel - 1 would be negative.
        if (LevelSelection_BikeMaster.SelectedLevel < 1)
            return;
        LvlScore = StoreManager.LevelScores_KingOfBikes[LevelSelection_BikeMaster.SelectedLevel - 1];
        summaryTxts[0].text = "Level Score :   " + LvlScore;
        StoreManager.AddCoins(LvlScore, false);
        summaryTxts[1].text = "Total Score :   " + StoreManager.GetCoins().ToString();

    }



    public void UnlockEverything()
    {
        PluginManager.Instance.PurchaseProduct(2, PluginManager.InAppPriceType.Normal);
    }

}
