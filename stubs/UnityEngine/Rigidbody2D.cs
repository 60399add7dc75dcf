// Stand-in for Unity's engine (not rebuilt): a 2D body; no physics runs here.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}
}
