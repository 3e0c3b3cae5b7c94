using System;

/// <summary>
/// A gate enemies come through.
/// </summary>
public class Gate
{
	public void Update()
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}
}
