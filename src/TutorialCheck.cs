using UnityEngine;

/// In the tutorial scene: turns tutorial mode on.
public class TutorialCheck : MonoBehaviour
{
	public static bool inTutorialMoode;

	void Awake()
	{
		inTutorialMoode = true;
	}
}
