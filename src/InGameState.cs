using UnityEngine;

/// Where the current level stands.
public enum InGameState
{
	None,
	GamePlay,
	LevelComplete,
	LevelFail
}
