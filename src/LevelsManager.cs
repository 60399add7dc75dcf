using UnityEngine;

/// <summary>
/// Instantiates the selected level's prefab under itself.
/// </summary>
public class LevelsManager : MonoBehaviour
{
	public GameObject[] levels;

	public void instantiateLevels()
	{
		if (LevelSelection_BikeMaster.SelectedLevel > 0)
		{
			GameObject level = Instantiate(levels[LevelSelection_BikeMaster.SelectedLevel - 1]);
			level.transform.parent = transform;
		}
	}
}
