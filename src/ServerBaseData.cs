/// <summary>
/// What the maker's server would send: the levels that prompt to rate or share.
/// </summary>
[System.Serializable]
public class ServerBaseData
{
	public PopUpLevels RatePopUp = new PopUpLevels();
	public PopUpLevels SharePopUp = new PopUpLevels();
}
