// Stand-in for the Unity engine (a host program, not rebuilt): vectors, colours, textures (PNG
// through StbImageSharp and StbImageWriteSharp), materials, animation and audio; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		static byte ToByte(float value) { return (byte)Math.Round(Mathf.Clamp01(value) * 255); }

		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public enum TextureFormat
	{
		ARGB32
	}

	public class Texture : Object
	{
		public int width, height;

		public override string ToString() { return name + " " + width + "x" + height; }
	}

	// Kept as RGBA bytes from the top row down; row 0 of GetPixel and SetPixel is the bottom row.
	public class Texture2D : Texture
	{
		byte[] data;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			data = new byte[width * height * 4];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		int At(int x, int y) { return ((height - 1 - y) * width + x) * 4; }

		public Color GetPixel(int x, int y) { return new Color32(data[At(x, y)], data[At(x, y) + 1], data[At(x, y) + 2], data[At(x, y) + 3]); }

		public void SetPixel(int x, int y, Color color)
		{
			Color32 pixel = color;
			data[At(x, y)] = pixel.r;
			data[At(x, y) + 1] = pixel.g;
			data[At(x, y) + 2] = pixel.b;
			data[At(x, y) + 3] = pixel.a;
		}

		public void Apply()
		{
		}

		public bool LoadImage(byte[] file)
		{
			ImageResult image = ImageResult.FromMemory(file, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			width = image.Width;
			height = image.Height;
			data = image.Data;
			return true;
		}

		public byte[] EncodeToPNG()
		{
			MemoryStream stream = new MemoryStream();
			new ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public Texture GetTexture(string propertyName)
		{
			Texture texture;
			textures.TryGetValue(propertyName, out texture);
			return texture;
		}

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }

		public override string ToString() { return "Material " + mainTexture; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture;
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool isPlaying;

		public void Play() { isPlaying = clip != null; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, isPlaying;

		public void Play() { isPlaying = clip != null; }
		public void Pause() { isPlaying = false; }
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Color color;
	}

	// Sound is not decoded: the clip is named after the file.
	public class WWW
	{
		public string url;

		public WWW(string url)
		{
			this.url = url;
		}

		public AudioClip GetAudioClip(bool threeD)
		{
			return new AudioClip { name = url };
		}
	}
}
