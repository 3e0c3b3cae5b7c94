/*
 * These tests cover wall building. A level is loaded with a rubble count, the construction button
 * is tapped at the centre of the rect read from LevelState, and walls are laid by dragging between
 * tile world positions. Results are read from the private wallsPlacedByPlayer list, each tile's
 * WallEntity, the rubble count, levelState and the enemies' paths. The rubble count is set after
 * the level has loaded, so it replaces whatever amount the level started with.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildingTests : GameDriver
{
	/// <summary>
	/// Level 6 in Siege Mode with rubble to build with; its first wave comes down from the top gate
	/// through the gap at (10, 17) and (11, 17).
	/// </summary>
	private void PlayLevelSixWithRubble(int rubble)
	{
		PlayLevel(6, true, 6);
		SetLevelField("rubble", rubble);
		// This frame lets the first siege wave spawn, so callers can read an enemy and its path
		// right away.
		Frames(1);
	}

	private void TapConstructionButton()
	{
		TapRect(LevelField<Rect>("constructionButtonRect"));
	}

	private void DragAcross(int x, int y, int toX, int toY)
	{
		// Takes grid coordinates. Drag turns the tiles' world positions into screen points through
		// the main camera.
		Drag(game.Grid[x, y].WorldPosition, game.Grid[toX, toY].WorldPosition);
	}

	private List<WallPiece> Walls()
	{
		return LevelField<List<WallPiece>>("wallsPlacedByPlayer");
	}

	[Fact]
	public void WallsDraggedAcrossTheGapCostARubbleEachAndTheEnemiesWalkRoundThem()
	{
		PlayLevelSixWithRubble(3);
		Enemy enemy = game.Characters.OfType<Enemy>().First();
		// Before any wall is built, the enemy's path runs through one of the two gap tiles.
		Assert.Contains(enemy.PathCoordinates, step => step == new Vector2(10, 17) || step == new Vector2(11, 17));

		TapConstructionButton();
		Assert.True(LevelField<bool>("constructionMode"));
		// Opening construction mode freezes the enemies and shows the construction plane.
		Assert.True(enemy.Frozen);
		Assert.Contains(EngineLoop.LiveObjects, item => item.name == "ConstructionPlane");
		DragAcross(10, 17, 11, 17);
		// Two tiles cost two of the three rubble, which leaves 1.
		Assert.Equal(1, LevelField<int>("rubble"));
		Assert.Equal(new[] { game.Grid[10, 17], game.Grid[11, 17] }, Walls().Select(wall => wall.Tile_));
		// Each wall and its tile refer to each other, so the tile's WallEntity must be the same
		// object as the wall.
		Assert.All(Walls(), wall => Assert.Same(wall, wall.Tile_.WallEntity));

		TapRect(LevelField<Rect>("closeButtonRect"));
		Assert.False(LevelField<bool>("constructionMode"));
		Assert.Contains(Language.MENU, Drawn());
		Assert.DoesNotContain(EngineLoop.LiveObjects, item => item.name == "ConstructionPlane");
		Frames(90);
		Assert.Same(TheKing().CurrentTile, enemy.TargetTile);
		// Once the gap is walled, the enemy still targets the king's tile but goes round through
		// (6, 17) or (7, 17).
		Assert.Contains(enemy.PathCoordinates, step => step == new Vector2(6, 17) || step == new Vector2(7, 17));
	}

	[Fact]
	public void TheConstructionButtonOpensNothingWithoutRubbleOrBelowLevelFive()
	{
		PlayLevelSixWithRubble(0);
		TapConstructionButton();
		Assert.False(LevelField<bool>("constructionMode"));

		// Level 4 has rubble to spend but is below level five, so the button still does nothing.
		PlayLevel(4, true, 6);
		SetLevelField("rubble", 3);
		TapConstructionButton();
		Assert.False(LevelField<bool>("constructionMode"));
	}

	[Fact]
	public void ADragLaysNoWallWhereAUnitStandsNorOnceTheRubbleIsSpent()
	{
		PlayLevelSixWithRubble(2);
		Assert.Same(game.Grid[9, 13], TheKing().CurrentTile);
		TapConstructionButton();
		// The drag covers (8, 13) to (11, 13). The king's tile (9, 13) is skipped, (8, 13) and
		// (10, 13) use up both rubble, and (11, 13) gets no wall.
		DragAcross(8, 13, 11, 13);
		Assert.Equal(new[] { game.Grid[8, 13], game.Grid[10, 13] }, Walls().Select(wall => wall.Tile_));
		Assert.Equal(0, LevelField<int>("rubble"));
		Assert.Null(game.Grid[11, 13].WallEntity);
	}

	[Fact]
	public void TheButtonWithRubbleLeftClosesToTheHudAndARestartTakesTheWallsAway()
	{
		PlayLevelSixWithRubble(2);
		TapConstructionButton();
		DragAcross(10, 17, 10, 17);
		// With one rubble still left, a second tap on the construction button closes the mode and
		// brings back the menu.
		TapConstructionButton();
		Assert.False(LevelField<bool>("constructionMode"));
		Assert.Contains(Language.MENU, Drawn());
		TapRect(LevelField<Rect>("menuRect"));
		TapButton(Language.RESTART);
		UntilLoaded();
		Assert.Null(game.Grid[10, 17].WallEntity);
		Assert.Empty(Walls());
		Assert.DoesNotContain(EngineLoop.LiveObjects, item => item.name == "WallPiece");
	}

	[Fact]
	public void LevelFivesTutorialWaitsForTheButtonAWallAndClose()
	{
		PlayLevel(5, false, 4);
		SetLevelField("levelState", 11);
		Frames(1);
		Tap(500, 300);
		Tap(500, 300);
		TapConstructionButton();
		Frames(1);
		// The test expects levelState to go to 13 after the button, 14 after the wall, and 15
		// after the close button.
		Assert.Equal(13, LevelField<int>("levelState"));
		Tap(500, 300);
		Tap(500, 300);

		DragAcross(6, 4, 7, 4);
		Frames(1);
		Assert.Equal(14, LevelField<int>("levelState"));
		TapRect(LevelField<Rect>("closeButtonRect"));
		Frames(1);
		Assert.Equal(15, LevelField<int>("levelState"));
	}

	[Fact]
	public void LevelTwoHundredThreeIsNotWonInBuildingModeWhileAnEnemyLives()
	{
		PlayLevel(203, false, Game.TOTAL_AMOUNT_LEVELS);
		Frames(1);
		// Ten seconds on, the lord has fallen and one skeleton is left.
		game.Characters.OfType<LordAntagonist>().Single().HitPoints = 0;
		game.AddEnemy(Enemy.Type.CommonSkeleton, game.Grid[3, 11], 1, null);
		SetLevelField("levelTime", 11f);
		SetLevelField("rubble", 1);
		Frames(2);
		TapConstructionButton();
		Assert.True(LevelField<bool>("constructionMode"));
		Frames(2);
		// The enemy added at (3, 11) is still alive, so two frames with construction mode open
		// must not win the level.
		Assert.False(LevelField<bool>("victory"));
	}
}
