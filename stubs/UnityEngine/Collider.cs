// Stand-in for Unity's engine (not rebuilt): a 3D collider; the host reports its contacts.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
