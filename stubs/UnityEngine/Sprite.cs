// Stand-in for Unity's engine (not rebuilt): a part of a texture to draw.
using System;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			if (texture == null)
				throw new ArgumentNullException("texture");
			return new Sprite { texture = texture, rect = rect, name = texture.name };
		}
	}
}
