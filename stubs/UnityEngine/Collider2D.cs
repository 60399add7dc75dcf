// Stand-in for Unity's engine (not rebuilt): a 2D collider; the host reports its contacts.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}
}
