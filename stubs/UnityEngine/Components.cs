/*
 * Stand-in for the Unity engine's components and textures that src/ uses. Nothing renders, moves
 * under physics or makes a sound: a sound prints one line, and the rest keeps the state that the
 * host's "show" prints.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public bool orthographic;
		public float orthographicSize = 5f;
		public RenderTexture targetTexture;

		public void Render ()
		{
		}

		public Vector3 ScreenToViewportPoint (Vector3 position)
		{
			return new Vector3 (position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play ()
		{
			Console.WriteLine ("sound " + name);
		}
	}

	public class Material : Object
	{
		public Color color = new Color (1, 1, 1, 1);

		public Material ()
		{
		}

		public Material (Material source)
		{
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	public enum TextureFormat { RGB24 }

	public class RenderTexture : Object
	{
		public static RenderTexture active;

		public RenderTexture (int width, int height, int depth)
		{
		}
	}

	public class Texture2D : Object
	{
		readonly int width, height;

		public Texture2D (int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}

		/// <summary>A PNG of the texture's size; its pixels are black, since nothing renders.</summary>
		public byte[] EncodeToPNG ()
		{
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			BigEndian (header, 0, (uint)width);
			BigEndian (header, 4, (uint)height);
			header [8] = 8;
			header [9] = 2;
			Chunk (png, "IHDR", header);
			MemoryStream pixels = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (pixels, CompressionLevel.Fastest, true)) {
				z.Write (new byte[height * (1 + width * 3)]);
			}
			Chunk (png, "IDAT", pixels.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static void BigEndian (byte[] buffer, int at, uint value)
		{
			for (int i = 0; i < 4; i++) {
				buffer [at + i] = (byte)(value >> (24 - 8 * i));
			}
		}

		static void Chunk (Stream png, string type, byte[] data)
		{
			byte[] block = new byte[12 + data.Length];
			BigEndian (block, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) {
				block [4 + i] = (byte)type [i];
			}
			data.CopyTo (block, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++) {
				crc ^= block [i];
				for (int k = 0; k < 8; k++) {
					crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
				}
			}
			BigEndian (block, 8 + data.Length, ~crc);
			png.Write (block);
		}
	}
}
