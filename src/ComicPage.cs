using System;

/// <summary>
/// A full-screen comic page shown between levels.
/// </summary>
public class ComicPage
{
	public enum State
	{
		Showing,
		Done
	}

	public enum Type
	{
		Continue
	}

	public ComicPage(int page, ComicPage.Type type)
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	public ComicPage.State Update()
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}
}
