// Stand-in for the Unity engine (a host program, not rebuilt): objects, components and the
// transform tree, with nothing drawn.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Builds a fresh copy of a prefab through its factory; its components wake at once.
		public static Object Instantiate(Object original)
		{
			GameObject copy = ((GameObject)original).factory();
			Engine.Awaken();
			return copy;
		}

		// Takes the object and its children out at once.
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

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal bool isEnabled { get { Behaviour behaviour = this as Behaviour; return behaviour == null || behaviour.enabled; } }

		// Lifecycle methods are found by name, public or not.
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
		// Runs the routine up to its first yield now; the rest runs in later frames.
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

		// A prefab: not in the level, only copied through its factory.
		internal GameObject(string name, Func<GameObject> factory)
		{
			this.name = name;
			this.factory = factory;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		// Awake and OnEnable run when the object is first woken, OnEnable again at each activation.
		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			if(wasActive || !activeInHierarchy)
				return;
			foreach(Component component in Subtree())
				if(component.awoken && component.isEnabled && component.gameObject.activeInHierarchy)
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

	// Position is the parent's plus the local one; rotation is kept as Euler angles.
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
				Vector3 world = position;
				if(parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}
}
