using UnityEngine;

/// <summary>
/// The level-clear screen; its object stays active and Open shows its panel.
/// </summary>
public class LevelClear_BikeMaster : MonoBehaviour
{
	public static LevelClear_BikeMaster _instance;
	public GameObject _obj;

	void Awake()
	{
		_instance = this;
	}

	public void Open()
	{
		_obj.SetActive(true);
	}
}
