// Stand-in: the Play Games sign-in, achievements and leaderboards service (not rebuilt); it keeps reports in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps achievement progress and best scores while the local player is signed in.
	/// </summary>
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated)
				achievements[achievementID] = progress;
			callback(localUser.authenticated);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (localUser.authenticated && (!scores.ContainsKey(board) || score > scores[board]))
				scores[board] = score;
			callback(localUser.authenticated);
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Achievements: " + achievements.Count);
			foreach (KeyValuePair<string, double> entry in achievements)
				Debug.Log("Achievement " + entry.Key + ": " + entry.Value + "%");
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboards: " + scores.Count);
			foreach (KeyValuePair<string, long> entry in scores)
				Debug.Log("Leaderboard " + entry.Key + ": " + entry.Value);
		}

		internal static void Reset()
		{
			localUser.authenticated = false;
			achievements.Clear();
			scores.Clear();
		}
	}
}
