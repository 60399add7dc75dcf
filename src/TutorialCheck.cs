using UnityEngine;

/// <summary>
/// In the tutorial scene: turns tutorial mode on.
/// </summary>
public class TutorialCheck : MonoBehaviour
{
	public static bool inTutorialMoode;

	void Awake()
	{
		inTutorialMoode = true;
	}
}
