/// <summary>
/// Where the current level stands.
/// </summary>
public enum InGameState
{
	None,
	GamePlay,
	LevelComplete,
	LevelFail
}
