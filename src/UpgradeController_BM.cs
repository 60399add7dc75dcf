using UnityEngine;

/// <summary>
/// The bike on show on the upgrade page; a watched video unlocks it.
/// </summary>
public class UpgradeController_BM : MonoBehaviour
{
	public static UpgradeController_BM mee;
	public int bikeOnShow;
	public int totalBikes = 5;

	void Awake()
	{
		mee = this;
	}

	public void WatchVideoSuccess()
	{
		int[] a = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 0, totalBikes);
		a[bikeOnShow] = 1;
		PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, a);
	}
}
