// Stand-in for Unity's engine (not rebuilt): a text on the screen.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}
