/*
 * Draws one comic texture over the whole screen with a tap-to-continue label, and Update reports
 * Done in the frame the pointer is released.
 */
using UnityEngine;

/// <summary>
/// A full-screen comic page shown between levels, until a tap.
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

	private readonly Texture page;

	public ComicPage(int page, ComicPage.Type type)
	{
		// Page 3, for example, loads Textures/Comics/Page3.
		this.page = (Texture)Resources.Load("Textures/Comics/Page" + page);
	}

	public ComicPage.State Update()
	{
		return Input.GetMouseButtonUp(0) ? ComicPage.State.Done : ComicPage.State.Showing;
	}

	public void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), page);
		GUI.Label(new Rect(0.75f * Screen.width, 0.92f * Screen.height, 0.2f * Screen.width, 0.06f * Screen.height), Language.TAPCONTINUE);
	}
}
