/*
 * Handles the buttons on the level-fail screen. On enable, it hides the unlock-everything offer
 * under the same all-bikes and world-unlock condition used by the level-complete panel. Retry and
 * Home set the game state and then hand scene loading to LevelFail_BikeMaster.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelFailManager : MonoBehaviour {
	public LevelFail_BikeMaster levelFail_BMRef;

	public GameObject _unlockEverything;

	void OnEnable(){

		if(PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) == "true"){
			if(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW1 || PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW2){
				_unlockEverything.SetActive(false);
				
			}
		}
	}


	public void Retry() {
		StaticVariables.eGameState = InGameState.LevelFail;
		Menu_BikeMaster.watchVideoBtnClicked = false;
		
		// Retry resets the savepoint to Vector3.one, the same value the level-complete panel
		// writes, and clears the watch-video flag.
		GameController.savepoint = Vector3.one;

		levelFail_BMRef.Replay();
	}



	public void Home() {
		StaticVariables.eGameState = InGameState.None;
		Debug.Log("GO home");

		levelFail_BMRef.GoHome();
		
	}

	public void UnlockAll(){
		PluginManager.Instance.PurchaseProduct(2, PluginManager.InAppPriceType.Normal);
	}

	


}
