// Stand-in for Unity's engine (not rebuilt): pixel formats of a texture.
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24,
		RGBA32
	}
}
