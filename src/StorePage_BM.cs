using UnityEngine;

/// <summary>
/// The menu's store page; its unlocks go through StoreButtonHandler.
/// </summary>
public class StorePage_BM : MonoBehaviour
{
	public static StorePage_BM Instance;

	void Awake()
	{
		Instance = this;
	}

	public void unlockalllevels()
	{
		StoreButtonHandler.instance.UnlockLevels();
	}

	public void CheckForUnlockBikes()
	{
		StoreButtonHandler.instance.UnlockBikes();
	}
}
