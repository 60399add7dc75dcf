/*
 * Opens the main menu after a delay, then sets its sign-in look and rate button. Its static fields
 * hold menu state that other pages read.
 */
using UnityEngine;

/// <summary>
/// The main menu page and the menu state shared with the other pages.
/// </summary>
public class Menu_BikeMaster : MonoBehaviour
{
	public static Menu_BikeMaster instance;
	public static int keyCollectedNumber;
	public static bool IsMultiPlayer;
	public static string iAmIn;
	public static bool watchVideoBtnClicked;

	public GameObject menuPage;
	public GameObject signedInLook, signedOutLook;
	public GameObject rateButton;

	void Awake()
	{
		instance = this;
	}

	public void Open(float delay)
	{
		iAmIn = "menu";
		// Show is called by name after delay seconds, so the sign-in and rated flags are read when
		// the page appears, not when Open runs.
		Invoke("Show", delay);
		if (MyAdsManager.myScript) {
			// If an ads manager exists, it is asked for a menu ad and given the selected level.
			MyAdsManager.myScript.MenuAd(LevelSelection_BikeMaster.SelectedLevel);
		}
	}

	void Show()
	{
		menuPage.SetActive(true);
		changeSignInSkin();
		CheckRateButton();
	}

	public void changeSignInSkin()
	{
		// Exactly one of the two looks is active.
		signedInLook.SetActive(GooglePlayGamesHandler.Instance.isSignIn);
		signedOutLook.SetActive(!GooglePlayGamesHandler.Instance.isSignIn);
	}

	public void CheckRateButton()
	{
		// The rate button is hidden once the game data says the player has rated.
		rateButton.SetActive(!GameDataHandler.Instance.GameData.isRated);
	}
}
