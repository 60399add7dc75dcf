using UnityEngine;

/// <summary>
/// On the rider's bike: crash and control flags for the level.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour
{
	public static bool crash, isControllable;

	void Start()
	{
		crash = false;
		isControllable = true;
	}
}
