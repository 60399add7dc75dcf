using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rate dialog with its message.
/// </summary>
public class RateUs_BM : MonoBehaviour
{
	public GameObject panel;
	public Text msgText;

	public void Open()
	{
		panel.SetActive(true);
	}

	public void AssignText(string text)
	{
		msgText.text = text;
	}
}
