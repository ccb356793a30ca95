// Stands in for Unity's textures (Texture, Texture2D, RenderTexture): nothing is drawn; a texture keeps
// its size, read from a PNG or JPEG header when loaded from one.
using System;

namespace UnityEngine
{
	public enum TextureFormat
	{
		RGBA32 = 4,
		ARGB32 = 5,
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) {}
		/// <summary>
		/// The format and mipmap arguments are ignored in this stub; Unity keeps both on the
		/// texture.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		// Copies from RenderTexture.active; nothing is drawn there, so there is nothing to copy.
		public void ReadPixels(Rect source, int destX, int destY) {}

		public void Apply() {}

		/// <summary>
		/// Only the image size is read in this stub; Unity also decodes the pixels.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if(!ImageSize(data, out w, out h)) return false;
			width = w;
			height = h;
			return true;
		}

		static bool ImageSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if(d == null) return false;
			if(d.Length >= 24 && d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G')
			{
				w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
				h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
				return true;
			}
			if(d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
			{
				int i = 2;
				while(i + 9 < d.Length)
				{
					if(d[i] != 0xFF) return false;
					byte marker = d[i + 1];
					int len = (d[i + 2] << 8) | d[i + 3];
					if(marker >= 0xC0 && marker <= 0xC3)
					{
						h = (d[i + 5] << 8) | d[i + 6];
						w = (d[i + 7] << 8) | d[i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
		}

		public int depth { get; set; }

		public static RenderTexture active { get; set; }

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0) { return new RenderTexture(width, height, depthBuffer); }
		public static void ReleaseTemporary(RenderTexture temp)
		{
			if((object)temp != null) temp.m_destroyed = true;
		}
	}
}
