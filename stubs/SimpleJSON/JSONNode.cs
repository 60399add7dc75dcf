// Stand-in: SimpleJSON, the JSON library; the game only names its namespace in `using SimpleJSON;`.
namespace SimpleJSON
{
	/// <summary>
	/// Empty: C# needs one type in a namespace for a `using` of it to compile; nothing here is called.
	/// </summary>
	public abstract class JSONNode
	{
	}
}
