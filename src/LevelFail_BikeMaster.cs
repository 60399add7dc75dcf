/*
 * Runs the level-fail panel. On enable, it claims the static mee slot if it is empty, restores
 * Time.timeScale to 1, slides objectsType1 in from the left, scales objectsType2 in with staggered
 * delays and shows a random fail line. OnDisable clears mee. Replay, GoHome and ResumeFromSave
 * each set StaticVariables._SceneToLoad before loading LoadingScene.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

public class LevelFail_BikeMaster : MonoBehaviour {
	
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public static LevelFail_BikeMaster mee;
	
	public Text textToShow;
	float moveValue = 100;
	string[] failText = {"Try  again now!", "You Failed!", "Track Crash!", "Bike Busted!"};
	
	void OnEnable()
	{
		// Only the first enabled instance claims mee, until OnDisable clears it.
		if( mee == null){
			mee = this;
		}
		Time.timeScale = 1;
		
		foreach (GameObject _gObj in objectsType1) {
			iTween.MoveFrom(_gObj, iTween.Hash("x", _gObj.transform.position.x - moveValue, "time", .5f, "delay", 0f));
		}
		float delay = .5f;
		foreach (GameObject _gObj in objectsType2) {
			// Delays rise by 0.2 s per entry: 0.5, 0.7, 0.9 s for three entries.
			iTween.ScaleFrom(_gObj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
			delay += .2f;
		}
		
		textToShow.text = failText[UnityEngine.Random.Range(0, failText.Length)];
	}
	
	void OnDisable()
	{
		if( mee != null){
			mee = null;
		}
	}
	public void Close()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	
	public void Replay() {
		Close();
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");

	}
	
	public void GoHome() {
		StaticVariables._SceneToLoad = "MENU_BIKEMASTER";
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");

		// Runs after the LoadScene call, because Unity switches scenes on a later frame.
		GameController.totalFails = 0;
	}

	public void ResumeFromSave()
	{
		StaticVariables._SceneToLoad = "Game_Main";
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
	
}
