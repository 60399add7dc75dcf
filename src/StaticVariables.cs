/// <summary>
/// State shared between scenes.
/// </summary>
public static class StaticVariables
{
	public static InGameState eGameState;
	public static string _SceneToLoad;
	public static bool sv_bisShownShare, sv_bisShownRate;
}
