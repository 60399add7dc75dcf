using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The upgrade page before a ride; its ride button loads the game through the loading screen.
/// </summary>
public class UpgradePage_BikeMaster : MonoBehaviour
{
	public GameObject page;

	public void Open()
	{
		page.SetActive(true);
	}

	public void Ride()
	{
		StaticVariables._SceneToLoad = "Game_Main";
		SceneManager.LoadScene("LoadingScene");
	}
}
