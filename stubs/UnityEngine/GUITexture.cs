// Stand-in for Unity's engine (not rebuilt): an old screen-space image, placed by its transform as a fraction of the screen.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}
}
