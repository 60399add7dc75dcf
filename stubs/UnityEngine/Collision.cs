// Stand-in for Unity's engine (not rebuilt): a contact between two bodies, as the host reports it.
namespace UnityEngine
{
	public class Collision
	{
		internal Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}
