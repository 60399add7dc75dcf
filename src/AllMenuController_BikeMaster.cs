/*
 * Chooses which menu page opens when the menu scene starts, using the static startwithPage, and
 * shows the store page on request.
 */
using UnityEngine;

/// <summary>
/// Opens the menu scene's first page and the store.
/// </summary>
public class AllMenuController_BikeMaster : MonoBehaviour
{
	public static AllMenuController_BikeMaster instance;
	public static int startwithPage;

	public Menu_BikeMaster menu;
	public LevelSelection_BikeMaster levelSelection;
	public GameObject userLevelsPage;
	public GameObject storePage;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// 0 opens the menu, 1 the level selection and 2 the user levels page; any other value
		// opens nothing.
		if (startwithPage == 0) {
			menu.Open(0f);
		} else if (startwithPage == 1) {
			levelSelection.Open();
		} else if (startwithPage == 2) {
			userLevelsPage.SetActive(true);
		}
		// The value is reset, so the next load starts at the menu unless a caller sets it again
		// first.
		startwithPage = 0;
	}

	public void OpenStore()
	{
		storePage.SetActive(true);
	}
}
