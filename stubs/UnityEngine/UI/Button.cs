// Stand-in for Unity's engine (not rebuilt): a button; the host presses it by its object's name.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
	}
}
