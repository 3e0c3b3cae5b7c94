/*
 * Shows the profile panel once the previous state has finished exiting, then each frame turns the
 * panel's answer into a move: Start begins level 1 outside Siege Mode, Continue opens the world
 * map.
 */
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
		// profilesPanel stays null until this wait ends.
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
			game.LevelNumber = 1;
			// Cleared so a new game does not keep Siege Mode from an earlier run.
			game.SiegeMode = false;
			game.ChangeState(Game.State.LevelState);
			break;
		case ProfilesPanel.State.Continue:
			game.ChangeState(Game.State.WorldMapState);
			break;
		}
	}

	public override void OnGUI()
	{
		profilesPanel.OnGUI();
	}
}
