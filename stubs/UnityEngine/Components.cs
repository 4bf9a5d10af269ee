/*
 * Stand-in for the Unity engine's components and textures that src/ uses. Nothing renders, moves
 * under physics or makes a sound: a sound prints one line, and the rest keeps the state that the
 * host's "show" prints.
 */
using System;
using SkiaSharp;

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
			using (SKBitmap bitmap = new SKBitmap (width, height, SKColorType.Rgb888x, SKAlphaType.Opaque)) {
				bitmap.Erase (SKColors.Black);
				using (SKData png = bitmap.Encode (SKEncodedImageFormat.Png, 100)) {
					return png.ToArray ();
				}
			}
		}
	}
}
