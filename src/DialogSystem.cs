using System;

/// <summary>
/// The story dialogs and the speech popups above characters.
/// </summary>
public class DialogSystem
{
	public void AddPopup(string text, float duration, Character speaker)
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public void CloseAllPopups()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public bool Ended()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public bool IsOpen()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public int MessagesLeft()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}
}
