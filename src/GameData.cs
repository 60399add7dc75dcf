/// <summary>
/// The saved-game flags.
/// </summary>
[System.Serializable]
public class GameData
{
	public bool isRated, NoadsPurchased;
}
