// Stand-in for Unity's engine (not rebuilt): the UI event system; the code only names its namespace.
namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
	}
}
