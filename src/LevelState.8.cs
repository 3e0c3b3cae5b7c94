using System;
using System.Collections;
using UnityEngine;

public partial class LevelState : GameState
{
	private void ChangeCharacterPosition()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void CheckForPowerOrb(Character character)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void CheckForRubble(Character character)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private IEnumerator CheckItemsAmy()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	private void CloseConstructionPanel()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void DisableConstructionPanel()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void DisableInGameUI()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void EditGrid()
	{
		throw new NotImplementedException("Building mode");
	}

	private void EnableConstructionPanel()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void EnableInGameUI()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private IEnumerator FindNearestOpponentForHero(Character hero)
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	private void FreezeTheScene(bool forSpecialMove)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void HealKing(int amount)
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}

	private void LoadDialog(int dialogNumber)
	{
		game.DialogSystem.Open(dialogNumber);
	}

	private void OpenConstructionPanel()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	/// <summary>
	/// Queues a hint at position (GUI pixels), with the texture at texturePath when one is given and
	/// the hand pointing there when scale is above 0; a tutorial hint asks for a tap to continue.
	/// Every script passes stayOpen false: each hint here closes on its tap.
	/// </summary>
	private void PopHint(string text, bool stayOpen = false, bool tutorial = false, string texturePath = "", Vector2 position = default(Vector2), float scale = 0)
	{
		Hint hint = new Hint();
		hint.Text = text;
		hint.Tutorial = tutorial;
		hint.Texture = texturePath == string.Empty ? null : (Texture)Resources.Load(texturePath);
		hint.Position = position;
		hint.Scale = scale;
		MessageSystem.GetMessageSystem().Add(hint);
	}

	private void PositionCamera()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void Restart()
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	private void SaveLevelData()
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	private void SetVictory(bool showResults)
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	private void SkeletonBomberEffect(Vector3 position, bool damageUnits)
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	private IEnumerator StartLordAttack(bool fromLeft, int unitCount, Enemy.Type unitType, int unitHitPoints, string lordShout, string heroShout, int heroIndex, int delayPercent = 0)
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}

	private void StartNextEnemyWave()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void StartSiegeModeWave()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void TeleportKing(Tile tile)
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}

	private void UnFreezeTheScene(bool forSpecialMove)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void UpdateAllCharacterPaths(bool enemies, bool heroes)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void UpdateCharacterPath(Character character)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	private void UpdateMorale(int amount)
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	private void UpgradeAttackDamageHeroes(float multiplier)
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}

	private IEnumerator ZapKing()
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}
}
