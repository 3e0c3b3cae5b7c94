using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The story dialogs and the speech popups above characters. A dialog opens by number from
/// Resources/Dialogs.xml; each tap shows its next message, and the tap on the last closes it.
/// </summary>
public class DialogSystem
{
	private readonly Dialog[] dialogs;
	private readonly List<Popup> popups = new List<Popup>();
	private readonly Texture bubble = (Texture)Resources.Load("Textures/UI/SpeechBubble");
	private DialogMessage[] messages;
	private int shown;
	private bool ended;
	private bool openedThisFrame;

	public DialogSystem()
	{
		XmlSerializer serializer = new XmlSerializer(typeof(Dialog[]), new XmlRootAttribute("Dialogs"));
		dialogs = (Dialog[])serializer.Deserialize(new StringReader(((TextAsset)Resources.Load("Dialogs")).text));
	}

	/// <summary>
	/// Shows the first message of dialog number; the tap of this frame does not count for it.
	/// </summary>
	public void Open(int number)
	{
		messages = Array.Find(dialogs, dialog => dialog.Number == number).Messages;
		shown = 0;
		openedThisFrame = true;
	}

	public bool IsOpen()
	{
		return messages != null;
	}

	/// <summary>
	/// The messages still to come after the one shown; 0 when closed.
	/// </summary>
	public int MessagesLeft()
	{
		return IsOpen() ? messages.Length - 1 - shown : 0;
	}

	/// <summary>
	/// True in the frame after the one whose tap closed the dialog.
	/// </summary>
	public bool Ended()
	{
		return ended;
	}

	public void AddPopup(string text, float duration, Character speaker)
	{
		Popup popup = new Popup();
		popup.Text = text;
		popup.Speaker = speaker;
		popup.Until = Time.time + duration;
		popups.Add(popup);
	}

	public void CloseAllPopups()
	{
		popups.Clear();
	}

	/// <summary>
	/// Called from Game.OnGUI after the state is drawn: takes this frame's tap, draws the open
	/// dialog, then each popup over its speaker until its time is up.
	/// </summary>
	public void OnGUI()
	{
		bool tapped = Input.GetMouseButtonUp(0) && !openedThisFrame;
		openedThisFrame = false;
		ended = false;
		if (tapped && MessagesLeft() > 0)
		{
			shown++;
		}
		else if (tapped && IsOpen())
		{
			messages = null;
			ended = true;
		}
		if (IsOpen())
		{
			GUI.Label(new Rect(0.05f * Screen.width, 0.65f * Screen.height, 0.9f * Screen.width, 0.06f * Screen.height), messages[shown].Speaker);
			GUI.Label(new Rect(0.05f * Screen.width, 0.71f * Screen.height, 0.9f * Screen.width, 0.18f * Screen.height), messages[shown].Text);
			GUI.Label(new Rect(0.05f * Screen.width, 0.89f * Screen.height, 0.9f * Screen.width, 0.06f * Screen.height), Language.TAPCONTINUE);
		}
		// A speaker whose object is gone takes its popup with it.
		popups.RemoveAll(popup => popup.Until <= Time.time || popup.Speaker.GameObject_ == null);
		foreach (Popup popup in popups)
		{
			Vector3 point = Camera.main.WorldToScreenPoint(popup.Speaker.GameObject_.transform.position);
			Rect rect = new Rect(point.x - 0.1f * Screen.width, Screen.height - point.y - 0.08f * Screen.height, 0.2f * Screen.width, 0.08f * Screen.height);
			GUI.DrawTexture(rect, bubble);
			GUI.Label(rect, popup.Text);
		}
	}
}
