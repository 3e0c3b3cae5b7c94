using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows short on-screen messages (hints), one at a time: each tap shows the next queued one, and
/// the tap on the last closes it.
/// </summary>
public class MessageSystem
{
	private static MessageSystem instance;

	private readonly Queue<Hint> hints = new Queue<Hint>();
	private Hint current;
	private bool ended;
	private bool queuedThisFrame;

	public static MessageSystem GetMessageSystem()
	{
		if (instance == null)
		{
			instance = new MessageSystem();
		}
		return instance;
	}

	/// <summary>
	/// Queues a hint; with none up it shows at once. The tap of this frame does not count for it.
	/// </summary>
	public void Add(Hint hint)
	{
		hints.Enqueue(hint);
		queuedThisFrame = true;
		if (current == null)
		{
			ShowNext();
		}
	}

	/// <summary>
	/// A hint with a hand scale sends the hand to point at its position.
	/// </summary>
	private void ShowNext()
	{
		current = hints.Dequeue();
		if (current.Scale > 0)
		{
			HandSystem.GetHandSystem().Point(current.Position, current.Scale);
		}
	}

	/// <summary>
	/// True in the frame after the one whose tap closed the last hint.
	/// </summary>
	public bool Ended()
	{
		return ended;
	}

	public bool isShowing()
	{
		return current != null;
	}

	public void Reset()
	{
		hints.Clear();
		current = null;
		ended = false;
	}

	/// <summary>
	/// Called from Game.OnGUI after the state and the dialog: takes this frame's tap, then draws
	/// the hint up.
	/// </summary>
	public void OnGUI()
	{
		bool tapped = Input.GetMouseButtonUp(0) && !queuedThisFrame;
		queuedThisFrame = false;
		ended = false;
		if (tapped && hints.Count > 0)
		{
			ShowNext();
		}
		else if (tapped && current != null)
		{
			current = null;
			ended = true;
		}
		if (current == null)
		{
			return;
		}
		// The text, below it the picture if any, below that the tutorial's call to tap.
		Rect box = new Rect(current.Position.x, current.Position.y, 0.41f * Screen.width, 0.1f * Screen.height);
		GUI.Label(box, current.Text);
		if (current.Texture != null)
		{
			GUI.DrawTexture(new Rect(box.x, box.y + box.height, box.width, 0.25f * Screen.height), current.Texture);
		}
		if (current.Tutorial)
		{
			GUI.Label(new Rect(box.x, box.y + box.height + 0.25f * Screen.height, box.width, 0.05f * Screen.height), Language.TAPCONTINUE);
		}
	}
}
