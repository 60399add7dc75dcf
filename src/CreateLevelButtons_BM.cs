using UnityEngine;

/// <summary>
/// Level counts, in all and per world.
/// </summary>
public class CreateLevelButtons_BM : MonoBehaviour
{
	public static int totalLevelsInGame = 15, totalLevelsInGameW1 = 15, totalLevelsInGameW2 = 15;
}
