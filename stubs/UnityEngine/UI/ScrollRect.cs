// Stand-in for Unity's engine (not rebuilt): a scrolling list.
namespace UnityEngine.UI
{
	public class ScrollRect : Behaviour
	{
	}
}
