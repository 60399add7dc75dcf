// Stand-in for Unity's engine (not rebuilt): 3D text.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
	}
}
