using UnityEngine;

/// Holds the player's bike.
public class BikeUpgrade : MonoBehaviour
{
	public static BikeUpgrade Instance;
	public GameObject Bike;

	void Awake()
	{
		Instance = this;
	}
}
