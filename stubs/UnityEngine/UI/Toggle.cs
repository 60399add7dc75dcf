// Stand-in for Unity's engine (not rebuilt): an on/off switch.
namespace UnityEngine.UI
{
	public class Toggle : Behaviour
	{
		public bool isOn;
	}
}
