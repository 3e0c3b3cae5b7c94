using System;
using System.Collections;

/// <summary>
/// The first screen: the profile panel.
/// </summary>
public class MainMenuState : GameState
{
	private ProfilesPanel profilesPanel;

	public MainMenuState(Game game)
	{
		this.game = game;
	}

	public override IEnumerator Init()
	{
		while (!game.StateExitComplete)
		{
			yield return null;
		}
		profilesPanel = new ProfilesPanel();
	}

	public override void Update()
	{
		switch (profilesPanel.Update())
		{
		case ProfilesPanel.State.Start:
		case ProfilesPanel.State.Continue:
			throw new NotImplementedException("Profiles, world map, shop and language");
		}
	}

	public override void OnGUI()
	{
		profilesPanel.OnGUI();
	}
}
