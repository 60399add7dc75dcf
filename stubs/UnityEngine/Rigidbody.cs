// Stand-in for Unity's engine (not rebuilt): a 3D body; no physics runs here.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}
}
