using System;

/// <summary>
/// Shows short on-screen messages, one at a time.
/// </summary>
public class MessageSystem
{
	private static MessageSystem instance;

	public static MessageSystem GetMessageSystem()
	{
		if (instance == null)
		{
			instance = new MessageSystem();
		}
		return instance;
	}

	public bool Ended()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public bool isShowing()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public void Reset()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}
}
