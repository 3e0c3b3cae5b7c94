/*
 * Starts a game on an empty profile folder and checks that the profile panel draws three slot
 * images, three new-game buttons and the select prompt. Test parallelization is disabled for the
 * whole assembly because the engine loop and the static state are shared.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameStartTests : GameDriver
{
	[Fact]
	public void TheGameOpensOnTheProfilePanel()
	{
		StartGame();

		string[] drawn = Drawn();
		Assert.Contains("Textures/UI/Profiles_P1", drawn);
		Assert.Contains("Textures/UI/Profiles_P2", drawn);
		Assert.Contains("Textures/UI/Profiles_P3", drawn);
		Assert.Equal(3, drawn.Count(text => text == Language.NEW_GAME));
		Assert.Contains(Language.SELECTPROFILE, drawn);
	}
}
