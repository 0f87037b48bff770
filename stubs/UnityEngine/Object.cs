// Stand-in for the Unity engine (a host, not rebuilt): objects, components and assets, with PNG
// through StbImageSharp; nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// A fresh copy of a prefab, built by its factory.
		public static Object Instantiate(Object original)
		{
			// Changes made to the original are not carried over, as they would be by Unity's
			// cloning.
			GameObject copy = ((GameObject)original).factory();
			Engine.Awaken();
			return copy;
		}

		/// <summary>
		/// Destruction is immediate, children first, with OnDestroy sent at once, whereas Unity
		/// defers Destroy to the end of the frame. A component passed here is ignored, though Unity
		/// would remove it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if(gameObject == null)
				return;
			foreach(Transform child in gameObject.transform.children.ToArray())
				Destroy(child.gameObject);
			gameObject.transform.parent = null;
			Engine.objects.Remove(gameObject);
			gameObject.destroyed = true;
			foreach(Component component in gameObject.components)
			{
				component.destroyed = true;
				if(component.awoken)
					component.Send("OnDestroy");
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach(GameObject gameObject in Engine.objects)
				foreach(Component component in gameObject.components)
					if(type.IsInstanceOfType(component) && gameObject.activeInHierarchy)
						return component;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }

		internal bool isOn { get { Behaviour behaviour = this as Behaviour; return behaviour == null || behaviour.enabled; } }

		internal void Send(string method)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(info != null)
				info.Invoke(this, null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Engine.Routine started = new Engine.Routine { owner = this, routine = routine };
			Engine.routines.Add(started);
			started.Step();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal Func<GameObject> factory;
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// A prefab, out of the level.
		internal GameObject(string name, Func<GameObject> factory)
		{
			this.name = name;
			this.factory = factory;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			// Deactivating sends no OnDisable, unlike Unity.
			active = value;
			if(wasActive || !activeInHierarchy)
				return;
			foreach(Component component in Subtree())
				if(component.awoken && component.isOn && component.gameObject.activeInHierarchy)
					component.Send("OnEnable");
			Engine.Awaken();
		}

		List<Component> Subtree()
		{
			List<Component> all = new List<Component>(components);
			foreach(Transform child in transform.children)
				all.AddRange(child.gameObject.Subtree());
			return all;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake is sent here; the component waits for the next Engine.Awaken, whereas Unity
			// calls Awake inside AddComponent on an active object.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
				if(component is T)
					return (T)component;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(component => component is T).ConvertAll(component => (T)component).ToArray();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition, eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if(parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Only parent offsets are added; parent rotation and scale are ignored, unlike Unity.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(Vector3 eulers)
		{
			// Angles add up without wrapping to the 0–360 range that Unity reports.
			eulerAngles = eulerAngles + eulers;
		}
	}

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

		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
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

	// RGBA bytes from the top row down; row 0 of GetPixel and SetPixel is the bottom one.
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

		public Color32 GetPixel(int x, int y)
		{
			int at = At(x, y);
			return new Color32(data[at], data[at + 1], data[at + 2], data[at + 3]);
		}

		public void SetPixel(int x, int y, Color32 color)
		{
			int at = At(x, y);
			data[at] = color.r;
			data[at + 1] = color.g;
			data[at + 2] = color.b;
			data[at + 3] = color.a;
		}

		/// <summary>
		/// Empty, because SetPixel already writes the bytes that GetPixel and EncodeToPNG read,
		/// whereas Unity's Apply uploads the changes to the GPU.
		/// </summary>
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
		public Color32 color;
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
			// The clip is ready at once, whereas Unity's WWW loads asynchronously.
			return new AudioClip { name = url };
		}
	}
}
