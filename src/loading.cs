using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen: it loads the pending scene.
/// </summary>
public class loading : MonoBehaviour
{
	public static string levelname
	{
		get { return StaticVariables._SceneToLoad; }
		set { StaticVariables._SceneToLoad = value; }
	}

	public static void LoadTheLevel(string name)
	{
		levelname = name;
		SceneManager.LoadScene("LoadingScene");
	}

	void Start()
	{
		SceneManager.LoadScene(levelname);
	}
}
