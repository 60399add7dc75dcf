// Stand-in for Unity's engine (not rebuilt): an image; PNG through BigGustave. The screen it reads is blank, as no renderer is rebuilt.
using System.IO;
using BigGustave;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		Color[] pixels;

		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height)
		{
			Resize(width, height);
		}

		/// <summary>
		/// Format, mipmap and linear arguments are ignored here, unlike Unity.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) : this(width, height)
		{
		}

		void Resize(int w, int h)
		{
			width = w;
			height = h;
			pixels = new Color[w * h];
		}

		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = destY; y < destY + (int)source.height && y < height; y++)
			{
				for (int x = destX; x < destX + (int)source.width && x < width; x++)
					pixels[y * width + x] = new Color(0, 0, 0, 1);
			}
		}

		/// <summary>
		/// Empty here, unlike Unity's upload to the GPU; EncodeToPNG reads the array directly.
		/// </summary>
		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			PngBuilder png = PngBuilder.Create(width, height, true);
			for (int i = 0; i < pixels.Length; i++)
			{
				Color c = pixels[i];
				png.SetPixel(new Pixel(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a), false), i % width, height - 1 - i / width);
			}
			using (var stream = new MemoryStream())
			{
				png.Save(stream);
				return stream.ToArray();
			}
		}

		public bool LoadImage(byte[] data)
		{
			Png png = Png.Open(data);
			Resize(png.Width, png.Height);
			for (int i = 0; i < pixels.Length; i++)
			{
				Pixel p = png.GetPixel(i % width, height - 1 - i / width);
				pixels[i] = new Color(p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f);
			}
			return true;
		}

		static byte Byte(float f)
		{
			return (byte)Mathf.RoundToInt(Mathf.Clamp(f, 0f, 1f) * 255);
		}
	}
}
