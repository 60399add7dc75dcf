// Replacement: PlayerPrefsX, arrays kept in PlayerPrefs (an int array as one comma-joined string).
using System;
using UnityEngine;

/// <summary>
/// Int arrays kept in PlayerPrefs.
/// </summary>
public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			int[] values = new int[defaultSize];
			Array.Fill(values, defaultValue);
			return values;
		}
		string text = PlayerPrefs.GetString(key);
		return text.Length == 0 ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}
}
