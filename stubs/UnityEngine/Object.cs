// Stand-in for Unity's UnityEngine object model (Object, GameObject, components, camera, assets).
// A plain replacement so the game's scripts run without the engine: no renderer, no physics, no scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = original as GameObject;
			if (prefab == null)
			{
				return (Object)original.MemberwiseClone();
			}
			GameObject clone = new GameObject(prefab.name + "(Clone)");
			foreach (Component component in prefab.components)
			{
				if (!(component is Transform))
				{
					clone.Attach((Component)component.MemberwiseClone());
				}
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (GameObject child in prefab.layout)
			{
				GameObject copy = new GameObject(child.name);
				copy.transform.parent = clone.transform;
				copy.transform.localPosition = child.transform.localPosition;
			}
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
			{
				EngineLoop.ScheduleDestroy(obj, Time.time + t);
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in EngineLoop.LiveObjects)
			{
				foreach (Component component in gameObject.components)
				{
					if (type.IsInstanceOfType(component))
					{
						return component;
					}
				}
			}
			return null;
		}

		internal virtual void OnDestroy()
		{
			destroyed = true;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull)
			{
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// Awake, Start, Update and OnGUI are found by name, as the engine does, and called by EngineLoop.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			return EngineLoop.StartCoroutine(this, routine);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		/// <summary>
		/// A prefab's named children from its layout file (see Resources), cloned by Instantiate.
		/// </summary>
		internal readonly List<GameObject> layout = new List<GameObject>();

		public Transform transform { get; private set; }

		/// <summary>
		/// Shown (true) or hidden; nothing is drawn here either way.
		/// </summary>
		public bool active { get; set; } = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		/// <summary>
		/// A prefab (live false) exists outside the scene until it is instantiated.
		/// </summary>
		internal GameObject(string name, bool live)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (live)
			{
				EngineLoop.Register(this);
			}
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public ParticleEmitter particleEmitter
		{
			get { return GetComponent<ParticleEmitter>(); }
		}

		/// <summary>
		/// No prefab content exists here, so a component the scripts expect is attached blank when missing.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return AddComponent<T>();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if (component is MonoBehaviour && EngineLoop.IsLive(this))
			{
				EngineLoop.AddBehaviour((MonoBehaviour)component);
			}
		}

		internal override void OnDestroy()
		{
			base.OnDestroy();
			foreach (Component component in components)
			{
				component.OnDestroy();
			}
		}

		/// <summary>
		/// The live object of that name; with no scene content here, a new blank one when none is live.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in EngineLoop.LiveObjects)
			{
				if (gameObject.name == name)
				{
					return gameObject;
				}
			}
			return new GameObject(name);
		}
	}

	/// <summary>
	/// Positions only: a child's position is its parent's position plus its local position in the
	/// parent's frame (see Frame); rotations are kept but turn nothing.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		private Vector3 local;

		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + parentTransform.Frame(local, false); }
			set { local = parentTransform == null ? value : parentTransform.Frame(value - parentTransform.position, true); }
		}

		/// <summary>
		/// A child's local offset turned to a world offset (or back when inverse): scaled by this and its
		/// ancestors' localScale and, under the camera that looks straight down, local (x, y, z) turned to
		/// world (x, -z, y). The components are searched, as GetComponent would attach a blank camera.
		/// </summary>
		private Vector3 Frame(Vector3 offset, bool inverse)
		{
			Vector3 scale = new Vector3(1f, 1f, 1f);
			bool underCamera = false;
			for (Transform ancestor = this; ancestor != null; ancestor = ancestor.parentTransform)
			{
				scale = new Vector3(scale.x * ancestor.localScale.x, scale.y * ancestor.localScale.y, scale.z * ancestor.localScale.z);
				underCamera |= ancestor.gameObject.components.Exists(component => component is Camera);
			}
			if (inverse)
			{
				offset = underCamera ? new Vector3(offset.x, offset.z, -offset.y) : offset;
				return new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
			offset = new Vector3(offset.x * scale.x, offset.y * scale.y, offset.z * scale.z);
			return underCamera ? new Vector3(offset.x, -offset.z, offset.y) : offset;
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
	}

	/// <summary>
	/// No sound is played here.
	/// </summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;

		public void Play()
		{
		}

		public void Stop()
		{
		}
	}

	/// <summary>
	/// Orthographic, looking straight down from position.y: world x runs right and world z runs up the screen.
	/// </summary>
	public sealed class Camera : Behaviour
	{
		private static Camera mainCam;

		public float orthographicSize { get; set; } = 5f;

		public static Camera main
		{
			get
			{
				if (mainCam == null)
				{
					mainCam = new GameObject("Main Camera").AddComponent<Camera>();
				}
				return mainCam;
			}
		}

		private float PixelsPerUnit
		{
			get { return Screen.height / (2f * orthographicSize); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * PixelsPerUnit + Screen.width / 2f, (position.z - eye.z) * PixelsPerUnit + Screen.height / 2f, eye.y - position.y);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y - position.z, eye.z + (position.y - Screen.height / 2f) / PixelsPerUnit);
		}
	}

	public class Texture : Object
	{
	}

	public sealed class Texture2D : Texture
	{
		private readonly int width;
		private readonly int height;
		private readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// A pixel outside the image is ignored.
		/// </summary>
		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
			{
				pixels[y * width + x] = color;
			}
		}

		public void Apply()
		{
		}
	}

	public sealed class Font : Object
	{
	}

	public sealed class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}
}
