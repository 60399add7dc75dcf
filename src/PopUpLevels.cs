using System.Collections.Generic;

/// <summary>
/// The levels after which a popup is offered.
/// </summary>
[System.Serializable]
public class PopUpLevels
{
	public List<int> levelNumbers = new List<int>();
}
