using UnityEngine;

/// <summary>
/// Holds the player's bike.
/// </summary>
public class BikeUpgrade : MonoBehaviour
{
	public static BikeUpgrade Instance;
	public GameObject Bike;

	void Awake()
	{
		Instance = this;
	}
}
