using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Crazy, the hero who drops bananas.
/// </summary>
public class Crazy : Hero
{
	private float frenzyTimeLeft;

	public List<Tile> BananaLocations { get; set; } = new List<Tile>();

	/// <summary>
	/// Takes the stats of slot 5 of the stat collection.
	/// </summary>
	public Crazy(GameObject gameObject) : base(gameObject, 5, 6)
	{
	}

	public void InitFrenzySkill()
	{
		MakeSkillReady(0);
	}

	/// <summary>
	/// Frenzy: for the skill's duration Crazy walks faster by its speed bonus (world units a second),
	/// and he throws bananas on the floor tiles around him that have none; LevelState lays them one a
	/// frame. Shockwave: the enemies within the skill's range are stunned for its duration.
	/// </summary>
	protected override void StartSkill(int field)
	{
		if (field == 1)
		{
			foreach (Enemy enemy in EnemiesNear(GameObject_.transform.position, SkillValue(1, 1)))
			{
				enemy.Stun(SkillValue(1, 0));
			}
			return;
		}
		WalkSpeed += SkillValue(0, 0);
		frenzyTimeLeft = SkillValue(0, 1);
		Tile[,] grid = PathFinder.GetPathFinder().Grid;
		for (int x = (int)CurrentTile.GridPosition.x - 1; x <= CurrentTile.GridPosition.x + 1; x++)
		{
			for (int y = (int)CurrentTile.GridPosition.y - 1; y <= CurrentTile.GridPosition.y + 1; y++)
			{
				if (x >= 0 && y >= 0 && x < grid.GetLength(0) && y < grid.GetLength(1)
					&& grid[x, y].WallEntity == null && !grid[x, y].Disabled && grid[x, y].GroundBanana == null)
				{
					BananaLocations.Add(grid[x, y]);
				}
			}
		}
	}

	/// <summary>
	/// The frenzy's speed bonus goes when its time has passed.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (frenzyTimeLeft > 0 && !Frozen)
		{
			frenzyTimeLeft -= Time.deltaTime;
			if (frenzyTimeLeft <= 0)
			{
				WalkSpeed -= SkillValue(0, 0);
			}
		}
	}
}
