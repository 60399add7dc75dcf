/*
 * Wraps Unity's Social API for sign-in, achievement progress and leaderboard scores. The sign-in
 * result is kept in isSignIn, which the menu reads.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's Play Games code: sign-in, achievements and leaderboard scores over Social.
/// </summary>
public class GooglePlayGamesHandler
{
	public enum SignInType { NONE }

	public static GooglePlayGamesHandler Instance = new GooglePlayGamesHandler();
	public bool isSignIn;

	public void SignIn(SignInType type)
	{
		// The result arrives later in OnSignIn.
		Social.localUser.Authenticate(OnSignIn);
	}

	void OnSignIn(bool success)
	{
		Debug.Log("Sign in: " + success);
		isSignIn = success;
		// The ads manager is told only if one exists.
		if (MyAdsManager.myScript) {
			MyAdsManager.myScript.OnGoogleAuthenticationResponse(success);
		}
	}

	public void ReportProgress(string id, double progress)
	{
		Social.ReportProgress(id, progress, ok => Debug.Log("Report progress " + id + ": " + ok));
	}

	public void ReportScore(string id, long score)
	{
		// Social.ReportScore takes the score before the board id.
		Social.ReportScore(score, id, ok => Debug.Log("Report score " + id + ": " + ok));
	}
}
