/*
 * Grants the offers by writing PlayerPrefs, then calls CheckUnlock, which reads only the saved
 * values and hides each button whose offer is fully granted.
 */
using UnityEngine;

/// <summary>
/// The unlock-levels and unlock-bikes offers: grants them and hides the ones already bought.
/// </summary>
public class StoreButtonHandler : MonoBehaviour
{
	public static StoreButtonHandler instance;
	public GameObject unlockLevelsBtn, unlockBikesBtn;

	void Awake()
	{
		instance = this;
	}

	public void UnlockLevels()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, CreateLevelButtons_BM.totalLevelsInGameW1);
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, CreateLevelButtons_BM.totalLevelsInGameW2);
		// Refreshes the level tiles only when mee tests true.
		if (LevelButtonsCreator_BM.mee) {
			LevelButtonsCreator_BM.mee.RefreshTiles();
		}
		CheckUnlock();
	}

	public void UnlockBikes()
	{
		PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
		CheckUnlock();
	}

	public void CheckUnlock()
	{
		// An unsaved count reads as 1, so the button stays unless both worlds are fully unlocked.
		if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW1 && PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1) >= CreateLevelButtons_BM.totalLevelsInGameW2) {
			unlockLevelsBtn.SetActive(false);
		}
		if (PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) == "true") {
			unlockBikesBtn.SetActive(false);
		}
	}
}
