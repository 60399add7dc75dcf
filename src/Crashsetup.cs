using UnityEngine;

/// <summary>
/// The user-level scene's completion setup.
/// </summary>
public class Crashsetup : MonoBehaviour
{
	public static Crashsetup mee;
	public GameObject NewlevelCompletesetup;

	void Awake()
	{
		mee = this;
	}
}
