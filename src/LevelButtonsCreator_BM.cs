using UnityEngine;

/// <summary>
/// Holds the level tiles and their sprites, and locks the tiles above the unlocked count.
/// </summary>
public class LevelButtonsCreator_BM : MonoBehaviour
{
	public static LevelButtonsCreator_BM mee;
	public Sprite[] _sprits;
	public LevelSObject[] lvlButtons;

	void Awake()
	{
		mee = this;
	}

	void Start()
	{
		RefreshTiles();
	}

	public void RefreshTiles()
	{
		string key = SelectWorld_BM.selectedWorld == 2 ? PlayerPrefManager.levels_Wb_Unlocked : PlayerPrefManager.levels_Wa_Unlocked;
		int unlocked = PlayerPrefManager.getIntVal(key, 1);
		for (int i = 0; i < lvlButtons.Length; i++) {
			lvlButtons[i].isLock = i + 1 > unlocked ? 1 : 0;
		}
	}
}
