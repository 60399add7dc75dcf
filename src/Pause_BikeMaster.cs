using UnityEngine;

/// <summary>
/// Shows the pause panel.
/// </summary>
public class Pause_BikeMaster : MonoBehaviour
{
	public GameObject pausePanel;

	public void Open()
	{
		pausePanel.SetActive(true);
	}
}
