/*
 * Reports Google Play Games achievements through GooglePlayGamesHandler. There is one public
 * method per achievement, and each sends its own string ID with progress 100, so a single call
 * completes that achievement. Other scripts reach these methods through the static myScript
 * reference, which is set in Awake and stays null until this component has woken.
 */
using UnityEngine;

public class AchievementUnlockHandler : MonoBehaviour {

	//GPGS achievements list
	//BikeOn_First
	//EasyPeasy_Second
	//NeverGiveUp_Third
	//JustHalfwayThere_Forth
	//BikerSkull_Fifth
	//RichGhost_Sixth
	//Journeyman_Seventh
	//BillionaireGhost_Eigth
	//GhostBiker_Ninth
	//GhostUnBeaten_Tenth

	public static AchievementUnlockHandler myScript;

	void Awake()
	{
		// The last instance to wake wins, so a copy in a later scene replaces this reference.
		myScript=this;
	}

	public void BikeOn_First()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_1",100);
	}
	public void EasyPeasy_Second()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_2",100);
	}

	public void NeverGiveUp_Third()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_3",100);
	}

	public void JustHalfwayThere_Forth()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_4",100);
	}

	public void BikerSkull_Fifth()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_5",100);
	}

	public void RichGhost_Sixth()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_6",100);
	}
	public void Journeyman_Seventh()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_7",100);
	}
	public void BillionaireGhost_Eigth()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_8",100);
	}

	public void GhostBiker_Ninth()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_9",100);
	}
	public void GhostUnBeaten_Tenth()
	{
		GooglePlayGamesHandler.Instance.ReportProgress("YOUR_ACHIEVEMENT_ID_10",100);
	}
}
