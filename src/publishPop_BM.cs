using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the code of a published level.
/// </summary>
public class publishPop_BM : MonoBehaviour
{
	public GameObject panel;
	public Text codeText;

	public void Open()
	{
		panel.SetActive(true);
	}

	public void ShowPublishedCode(string code)
	{
		codeText.text = code;
	}
}
