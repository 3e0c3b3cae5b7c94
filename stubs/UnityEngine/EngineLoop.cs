// Stand-in for Unity's player loop, coroutines, asset loading and log (EngineLoop, Coroutine,
// WaitForSeconds, Resources, Debug). EngineLoop.RunFrame is the one entry a host calls per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs behaviours, coroutines and timed destroys one frame per RunFrame call, keeping all live
	/// objects and pending work in static lists shared with the object model, and loads text assets
	/// from files beside the program.
	/// </summary>
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A running coroutine: a stack of iterators, the innermost on top.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeTime;

		internal bool Done
		{
			get { return stack.Count == 0; }
		}

		/// <summary>
		/// Runs to the next yield that waits.
		/// </summary>
		internal void Step()
		{
			while (stack.Count > 0)
			{
				if (!stack.Peek().MoveNext())
				{
					stack.Pop();
					continue;
				}
				object current = stack.Peek().Current;
				if (current is IEnumerator)
				{
					stack.Push((IEnumerator)current);
					continue;
				}
				if (current is WaitForSeconds)
				{
					resumeTime = Time.time + ((WaitForSeconds)current).seconds;
				}
				return;
			}
		}
	}

	/// <summary>
	/// Each frame: Awake and Start of new behaviours, Update, the coroutines, the timed destroys, then OnGUI.
	/// </summary>
	public static class EngineLoop
	{
		private static readonly List<GameObject> liveObjects = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<MonoBehaviour> newBehaviours = new List<MonoBehaviour>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

		public static IEnumerable<GameObject> LiveObjects
		{
			get { return liveObjects.ToArray(); }
		}

		internal static void Register(GameObject gameObject)
		{
			liveObjects.Add(gameObject);
		}

		internal static bool IsLive(GameObject gameObject)
		{
			return liveObjects.Contains(gameObject);
		}

		/// <summary>
		/// Awake is not called here when the component is attached, as Unity does; it waits for the
		/// start of the next RunFrame, together with Start.
		/// </summary>
		internal static void AddBehaviour(MonoBehaviour behaviour)
		{
			newBehaviours.Add(behaviour);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine();
			coroutine.owner = owner;
			coroutine.stack.Push(routine);
			coroutine.Step();
			if (!coroutine.Done)
			{
				coroutines.Add(coroutine);
			}
			return coroutine;
		}

		internal static void ScheduleDestroy(Object obj, float time)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, time));
			// A destroy that is already due runs at once, inside the caller's call, whereas Unity
			// holds Object.Destroy back until after the current Update loop.
			if (time <= Time.time)
			{
				RunDestroys();
			}
		}

		public static void RunFrame()
		{
			Time.Advance();
			while (newBehaviours.Count > 0)
			{
				MonoBehaviour[] started = newBehaviours.ToArray();
				newBehaviours.Clear();
				foreach (MonoBehaviour behaviour in started)
				{
					Call(behaviour, "Awake");
				}
				foreach (MonoBehaviour behaviour in started)
				{
					behaviours.Add(behaviour);
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				Call(behaviour, "Update");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner == null)
				{
					coroutines.Remove(coroutine);
				}
				else if (Time.time >= coroutine.resumeTime)
				{
					coroutine.Step();
					if (coroutine.Done)
					{
						coroutines.Remove(coroutine);
					}
				}
			}
			RunDestroys();
			GUI.BeginFrame();
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				Call(behaviour, "OnGUI");
			}
			Input.EndFrame();
		}

		/// <summary>
		/// Destroys every object and starts time again, so each test begins on an empty scene.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in liveObjects.ToArray())
			{
				gameObject.OnDestroy();
			}
			liveObjects.Clear();
			behaviours.Clear();
			newBehaviours.Clear();
			coroutines.Clear();
			destroys.Clear();
			Time.Reset();
			Input.EndFrame();
			GUI.BeginFrame();
		}

		private static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> pending in destroys.ToArray())
			{
				if (pending.Value <= Time.time)
				{
					destroys.Remove(pending);
					Destroy(pending.Key);
				}
			}
		}

		private static void Destroy(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				liveObjects.Remove(gameObject);
				foreach (GameObject child in liveObjects.ToArray())
				{
					if (child.transform.parent == gameObject.transform)
					{
						Destroy(child);
					}
				}
			}
			else if (obj is Component && ((Component)obj).gameObject != null)
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
			obj.OnDestroy();
			behaviours.RemoveAll(behaviour => behaviour == null);
		}

		private static void Call(MonoBehaviour behaviour, string method)
		{
			// A disabled behaviour gets no Awake here, while Unity calls Awake on a disabled
			// script of an active object.
			if (behaviour == null || !behaviour.enabled)
			{
				return;
			}
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info != null)
			{
				try
				{
					info.Invoke(behaviour, null);
				}
				catch (TargetInvocationException e)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}
	}

	/// <summary>
	/// Data files (Resources/PATH.xml or .txt beside the program) load as TextAssets. Art, prefabs,
	/// sounds and fonts do not exist here: they load as blank placeholders named after their path;
	/// a prefab with a layout file (Resources/Prefabs/PATH.txt) gets the named children it lists.
	/// </summary>
	public sealed class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				asset = Find(path);
				loaded[path] = asset;
			}
			return asset;
		}

		private static Object Find(string path)
		{
			string layout = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (path.StartsWith("Prefabs/") && File.Exists(layout))
			{
				return LaidOut(Path.GetFileName(path), File.ReadAllLines(layout));
			}
			foreach (string extension in new string[] { ".xml", ".txt" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
				if (File.Exists(file))
				{
					TextAsset textAsset = new TextAsset();
					textAsset.name = path;
					textAsset.text = File.ReadAllText(file);
					return textAsset;
				}
			}
			Object placeholder;
			switch (path.Split('/')[0])
			{
			case "Textures":
				placeholder = new Texture2D(1, 1);
				break;
			case "Prefabs":
				return new GameObject(Path.GetFileName(path), false);
			case "Audio":
				placeholder = new AudioClip();
				break;
			case "Fonts":
				placeholder = new Font();
				break;
			default:
				return null;
			}
			placeholder.name = path;
			return placeholder;
		}

		/// <summary>
		/// A blank prefab with one child per line "name x y z" (local position); '#' starts a comment.
		/// </summary>
		private static GameObject LaidOut(string name, string[] lines)
		{
			GameObject prefab = new GameObject(name, false);
			foreach (string line in lines)
			{
				string[] fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (fields.Length == 0 || fields[0].StartsWith("#"))
				{
					continue;
				}
				GameObject child = new GameObject(fields[0], false);
				child.transform.parent = prefab.transform;
				child.transform.localPosition = new Vector3(float.Parse(fields[1], CultureInfo.InvariantCulture), float.Parse(fields[2], CultureInfo.InvariantCulture), float.Parse(fields[3], CultureInfo.InvariantCulture));
				prefab.layout.Add(child);
			}
			return prefab;
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
