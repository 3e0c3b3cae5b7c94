using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keith, the hero who rolls rocks.
/// </summary>
public class Keith : Hero
{
	/// <summary>
	/// The rolling stone: seconds it takes to come up, and the reach of its hits.
	/// </summary>
	private const float SUMMON_TIME = 1.0F;
	private const float BALL_RADIUS = 8.0F;

	public int RockOutStat { get; set; }
	public bool pendingRollingRock { get; set; }
	public bool pendingRollingRockEnd { get; set; }
	public GameObject flyingRock { get; set; }
	public GameObject rollingStoneBall { get; set; }
	public GameObject summonParticle { get; set; }

	/// <summary>
	/// Takes the stats of slot 2 of the stat collection; his rock flies with him.
	/// </summary>
	public Keith(GameObject gameObject) : base(gameObject, 2, 0)
	{
		flyingRock = new GameObject("flyingRock");
		flyingRock.transform.position = gameObject.transform.position;
		flyingRock.transform.parent = gameObject.transform;
	}

	public void InitRollingRockSkill()
	{
		MakeSkillReady(0);
	}

	/// <summary>
	/// Rolling Rock: LevelState freezes the scene and runs SummonBall. Crush Armor: the enemies within
	/// the skill's range of Keith lose their armor and take its damage.
	/// </summary>
	protected override void StartSkill(int field)
	{
		if (field == 0)
		{
			pendingRollingRock = true;
		}
		else
		{
			foreach (Enemy enemy in EnemiesNear(GameObject_.transform.position, SkillValue(1, 1)))
			{
				enemy.ArmorStat = 0;
				Hurt(enemy, SkillValue(1, 0));
			}
		}
	}

	/// <summary>
	/// The stone comes up a tile above Keith, then rolls for the skill's duration where the device's
	/// tilt (Input.acceleration) steers it, over the map, hurting each enemy it meets once by the
	/// skill's damage. The camera is free again when it has gone.
	/// </summary>
	public IEnumerator SummonBall()
	{
		Vector3 start = Game.GetMapPosition(GameObject_.transform.position + new Vector3(0, 0, Tile.SIZE), 0.2f);
		summonParticle = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Particles/Summon"), start, Quaternion.identity);
		yield return new WaitForSeconds(SUMMON_TIME);
		UnityEngine.Object.Destroy(summonParticle);
		rollingStoneBall = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Props/RollingStone"), start, Quaternion.identity);
		rollingStoneBall.name = "RollingStone";
		pendingRollingRockEnd = true;
		List<Enemy> hit = new List<Enemy>();
		for (float time = SkillValue(0, 1); time > 0; time -= Time.deltaTime)
		{
			rollingStoneBall.transform.position = TiltSteered(rollingStoneBall.transform.position);
			foreach (Enemy enemy in EnemiesNear(rollingStoneBall.transform.position, BALL_RADIUS))
			{
				if (!hit.Contains(enemy))
				{
					hit.Add(enemy);
					Hurt(enemy, SkillValue(0, 0));
				}
			}
			yield return null;
		}
		UnityEngine.Object.Destroy(rollingStoneBall);
		rollingStoneBall = null;
		Game.CameraRollingStone = false;
		Game.CameraLocked = false;
	}
}
