// Stand-in for Unity's engine (not rebuilt): a camera, which renders nothing here.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
