/*
 * Keeps the editor view reachable through mee; gotoEditScene leaves test mode and hides the
 * completion board.
 */
using UnityEngine;

/// <summary>
/// The level editor's view.
/// </summary>
public class MainView : MonoBehaviour
{
	public static MainView mee;
	public static bool nowinTestMode;
	public GameObject NewlevelCompletesetup;

	void Awake()
	{
		mee = this;
	}

	public void gotoEditScene()
	{
		nowinTestMode = false;
		NewlevelCompletesetup.SetActive(false);
	}
}
