using System;

/// <summary>
/// Animated tutorial hands pointing at what to touch.
/// </summary>
public class HandSystem
{
	private static HandSystem instance;

	public static HandSystem GetHandSystem()
	{
		if (instance == null)
		{
			instance = new HandSystem();
		}
		return instance;
	}

	public void Stop()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}

	public void Update()
	{
		throw new NotImplementedException("Dialogs, hints and sound");
	}
}
