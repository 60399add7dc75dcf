/*
 * Keeps the coin total in PlayerPrefs under one key, builds the 31 per-level key names once when
 * the class loads, and passes level scores through from GameController.
 */
using UnityEngine;

/// <summary>
/// The coin balance and the per-level keys, kept in PlayerPrefs.
/// </summary>
public class StoreManager : MonoBehaviour
{
	public static string[] KeysAccheivedInLevel = MakeKeys();

	public static int[] LevelScores_KingOfBikes
	{
		get { return GameController.fixedscores; }
	}

	static string[] MakeKeys()
	{
		string[] keys = new string[31];
		for (int i = 0; i < keys.Length; i++) {
			keys[i] = "KeysAccheivedInLevel_" + i;
		}
		return keys;
	}

	public static void AddCoins(int n)
	{
		// A negative n subtracts, and an unsaved total counts as 0.
		PlayerPrefs.SetInt(PlayerPrefManager.totalCoinsHave, GetCoins() + n);
	}

	public static void AddCoins(int n, bool flag)
	{
		AddCoins(n);
	}

	public static int GetCoins()
	{
		return PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave);
	}
}
