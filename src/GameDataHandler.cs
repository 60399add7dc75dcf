/// <summary>
/// Holds the game's saved-game flags.
/// </summary>
public class GameDataHandler
{
	public static GameDataHandler Instance = new GameDataHandler();
	public GameData GameData = new GameData();
}
