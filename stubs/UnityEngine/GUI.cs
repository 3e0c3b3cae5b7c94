// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, GUIStyleState, TextAnchor). Nothing is drawn:
// every call of a frame is recorded (kind, rect in screen pixels, text or texture name) in GUI.Calls,
// and Button/TextField answer the frame's release of mouse button 0; a release inside a window drawn in the
// frame before answers only controls inside a window, as a Unity window takes the taps on it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight
	}

	public sealed class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public sealed class GUIStyle
	{
		public TextAnchor alignment { get; set; }
		public Font font { get; set; }
		public GUIStyleState normal { get; } = new GUIStyleState();
		public bool wordWrap { get; set; }
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		public struct Call
		{
			public string kind;
			public Rect rect;
			public string text;

			public override string ToString()
			{
				return kind + " " + rect + " " + text;
			}
		}

		private static Vector2 origin = Vector2.zero;
		private static string typedText;
		private static List<Rect> lastWindows = new List<Rect>();
		private static int windowDepth;

		public static List<Call> Calls { get; private set; } = new List<Call>();

		public static Color color { get; set; } = Color.white;

		/// <summary>
		/// Text that the next TextField under a release answers.
		/// </summary>
		public static void Type(string text)
		{
			typedText = text;
		}

		internal static void BeginFrame()
		{
			lastWindows = Calls.FindAll(call => call.kind == "Window").ConvertAll(call => call.rect);
			Calls = new List<Call>();
			origin = Vector2.zero;
			color = Color.white;
		}

		private static Rect Record(string kind, Rect position, string text)
		{
			Rect onScreen = new Rect(position.x + origin.x, position.y + origin.y, position.width, position.height);
			Call call = new Call();
			call.kind = kind;
			call.rect = onScreen;
			call.text = text;
			Calls.Add(call);
			return onScreen;
		}

		private static bool Released(Rect onScreen)
		{
			Vector2 pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			return Input.GetMouseButtonUp(0) && onScreen.Contains(pointer) && (windowDepth > 0 || !lastWindows.Exists(window => window.Contains(pointer)));
		}

		public static void Label(Rect position, string text)
		{
			Record("Label", position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("Texture", position, image == null ? "(none)" : image.name);
		}

		public static bool Button(Rect position, string text)
		{
			return Released(Record("Button", position, text));
		}

		public static string TextField(Rect position, string text)
		{
			if (Released(Record("TextField", position, text)) && typedText != null)
			{
				text = typedText;
				typedText = null;
			}
			return text;
		}

		/// <summary>
		/// The function's rects are relative to the window's top-left corner.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Rect onScreen = Record("Window", clientRect, text);
			Vector2 previous = origin;
			origin = new Vector2(onScreen.x, onScreen.y);
			windowDepth++;
			func(id);
			windowDepth--;
			origin = previous;
			return clientRect;
		}
	}
}
