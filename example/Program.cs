using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does Unity's part: sets the screen size, creates the Game object, then runs the frames, the input
/// and the prints that a script asks for, one command a line (from the file given, else standard input):
///   run N                 N frames
///   tap X Y               the pointer at GUI pixel X,Y (y from the top), released there the next frame
///   drag X1 Y1 X2 Y2      the pointer at the first point, moved over a few frames, released at the second
///   type TEXT             finishes the open keyboard with TEXT; with none open, TEXT goes into the
///                         GUI text field under the next tap
///   key K                 key K down for one frame
///   tilt X Y              the device's tilt (Input.acceleration)
///   screen                what OnGUI drew in the last frame
///   objects               the live game objects, name and position
/// </summary>
public static class Program
{
	private const int DRAG_STEPS = 5;

	public static int Main(string[] args)
	{
		Screen.SetResolution(1024, 768, false);
		new GameObject("Game").AddComponent<Game>();
		TextReader script = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		string line;
		while ((line = script.ReadLine()) != null)
		{
			try
			{
				Run(line, Console.Out);
			}
			catch (FormatException)
			{
				Console.WriteLine("? " + line);
			}
		}
		return 0;
	}

	public static void Run(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
		case "run":
			Frames(int.Parse(words[1]));
			break;
		case "tap":
			Input.Move(ScreenPoint(Number(words[1]), Number(words[2])));
			Frames(1);
			Input.Release(ScreenPoint(Number(words[1]), Number(words[2])));
			Frames(1);
			break;
		case "drag":
			float x1 = Number(words[1]), y1 = Number(words[2]), x2 = Number(words[3]), y2 = Number(words[4]);
			Input.Move(ScreenPoint(x1, y1));
			Frames(1);
			for (int step = 1; step <= DRAG_STEPS; step++)
			{
				Input.Move(ScreenPoint(x1 + (x2 - x1) * step / DRAG_STEPS, y1 + (y2 - y1) * step / DRAG_STEPS));
				Frames(1);
			}
			Input.Release(ScreenPoint(x2, y2));
			Frames(1);
			break;
		case "type":
			string text = line.Trim().Length > 4 ? line.Trim().Substring(5) : string.Empty;
			if (!iPhoneKeyboard.Finish(text))
			{
				GUI.Type(text);
			}
			break;
		case "key":
			Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
			Frames(1);
			break;
		case "tilt":
			Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0f);
			break;
		case "screen":
			foreach (GUI.Call call in GUI.Calls)
			{
				output.WriteLine(call);
			}
			break;
		case "objects":
			foreach (GameObject gameObject in EngineLoop.LiveObjects)
			{
				output.WriteLine(gameObject.name + " " + gameObject.transform.position);
			}
			break;
		default:
			throw new FormatException();
		}
	}

	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineLoop.RunFrame();
		}
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// GUI pixels count y down from the top; the pointer counts it up from the bottom.
	/// </summary>
	private static Vector3 ScreenPoint(float x, float y)
	{
		return new Vector3(x, Screen.height - y, 0f);
	}
}
