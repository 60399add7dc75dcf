// Stand-in for Unity's engine (not rebuilt): an image on the screen.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Sprite overrideSprite;
		public Color color = Color.white;
	}
}
