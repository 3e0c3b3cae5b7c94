// Stand-in for Unity's UnityEngine input, screen, time and on-screen keyboard (Input, Screen, Time, iPhoneKeyboard).
// The example program and the tests drive it through the Move/Release/PressKey, Finish
// and SetResolution members; EngineLoop ends each frame's one-frame flags.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		S
	}

	public sealed class Input
	{
		private static bool upThisFrame;
		private static bool held;
		private static bool downThisFrame;
		private static readonly HashSet<KeyCode> keysThisFrame = new HashSet<KeyCode>();

		/// <summary>
		/// Pixels, y up from the bottom of the screen.
		/// </summary>
		public static Vector3 mousePosition { get; private set; }

		public static Vector3 acceleration { get; set; }

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && upThisFrame;
		}

		/// <summary>
		/// True from the Move that put the finger down until its Release.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && downThisFrame;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysThisFrame.Contains(key);
		}

		/// <summary>
		/// The finger touches the screen at position, or moves there while it touches.
		/// </summary>
		public static void Move(Vector3 position)
		{
			mousePosition = position;
			downThisFrame = downThisFrame || !held;
			held = true;
		}

		public static void Release(Vector3 position)
		{
			mousePosition = position;
			upThisFrame = true;
			held = false;
		}

		public static void PressKey(KeyCode key)
		{
			keysThisFrame.Add(key);
		}

		internal static void EndFrame()
		{
			upThisFrame = false;
			downThisFrame = false;
			keysThisFrame.Clear();
		}
	}

	public sealed class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>
	/// Each frame lasts a fixed 1/30 s of real time, scaled by timeScale.
	/// </summary>
	public sealed class Time
	{
		private const float FRAME_SECONDS = 1f / 30f;

		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance()
		{
			deltaTime = FRAME_SECONDS * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			deltaTime = 0f;
			time = 0f;
			timeScale = 1f;
		}
	}

	public enum iPhoneKeyboardType
	{
		NamePhonePad
	}

	/// <summary>
	/// The keyboard opened last stays open until Finish closes it, done, with the typed text.
	/// </summary>
	public sealed class iPhoneKeyboard
	{
		private static iPhoneKeyboard open;

		public string text { get; private set; }
		public bool active { get; private set; }
		public bool done { get; private set; }

		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure)
		{
			open = new iPhoneKeyboard();
			open.text = text;
			open.active = true;
			return open;
		}

		public static bool Finish(string text)
		{
			if (open == null || !open.active)
			{
				return false;
			}
			open.text = text;
			open.done = true;
			open.active = false;
			return true;
		}
	}
}
