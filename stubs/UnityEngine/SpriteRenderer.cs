// Stand-in for Unity's engine (not rebuilt): draws a sprite.
namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
