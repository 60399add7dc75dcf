using UnityEngine;

/// The user-level scene's completion setup.
public class Crashsetup : MonoBehaviour
{
	public static Crashsetup mee;
	public GameObject NewlevelCompletesetup;

	void Awake()
	{
		mee = this;
	}
}
