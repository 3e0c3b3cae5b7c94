using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameStartTests
{
	[Fact]
	public void TheGameOpensOnTheProfilePanel()
	{
		EngineLoop.Reset();
		new GameObject("Game").AddComponent<Game>();
		for (int frame = 0; frame < 40; frame++)
		{
			EngineLoop.RunFrame();
		}

		List<string> drawn = GUI.Calls.Select(call => call.text).ToList();
		Assert.Contains("Textures/UI/Profiles_P1", drawn);
		Assert.Contains("Textures/UI/Profiles_P2", drawn);
		Assert.Contains("Textures/UI/Profiles_P3", drawn);
		Assert.Equal(3, drawn.Count(text => text == Language.NEW_GAME));
		Assert.Contains(Language.SELECTPROFILE, drawn);
	}
}
