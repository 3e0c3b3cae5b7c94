using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hero the player commands. Heroes walk over walls. A tap on a hero opens his action circle: the
/// icons of his two skills that the profile has bought (level above 0) and whose cooldown has passed.
/// </summary>
public class Hero : Warrior
{
	/// <summary>
	/// Seconds from the level's start, and from each use, until a skill can be used.
	/// </summary>
	public const float SKILL_COOLDOWN = 10.0F;

	/// <summary>
	/// World units a second that a tilt-steered thing (the rolling stone, the nuclear arrow's place of
	/// impact) moves at full tilt.
	/// </summary>
	private const float TILT_SPEED = 40.0F;

	/// <summary>
	/// The icons of the twelve skills by profile skill index (character * 2 + field), the textures
	/// SkillWindow shows for them.
	/// </summary>
	private static readonly string[] SKILL_ICONS =
	{
		"skillicon_K_Roll", "skillicon_K_Diss", "skillicon_A_Zap", "skillicon_A_Nuk", "skillicon_G_Ins", "skillicon_G_Fie",
		"skillicon_Cr_GoC", "skillicon_Cr_Pet", "skillicon_Cl_Goo", "skillicon_Cl_Spi", "skillicon_P_Ins", "skillicon_P_Scr"
	};

	private int criticalChanceStat;
	private readonly int firstSkill;
	private readonly float[] cooldowns = { SKILL_COOLDOWN, SKILL_COOLDOWN };
	private int areaField;
	private Vector3 areaPosition;
	private float areaRadius;
	private float areaTimeLeft;
	private float areaHitWait;

	public float CriticalChance { get; private set; }
	public bool ActionCircleOpen { get; private set; }

	public int CriticalChanceStat
	{
		get { return criticalChanceStat; }
		set
		{
			criticalChanceStat = value;
			CriticalChance = CriticalCalculation(value);
		}
	}

	/// <summary>
	/// A hero with the stats of its slot in the stat collection (1-6), whose skills are firstSkill and
	/// the one after it in the profile's skill levels.
	/// </summary>
	public Hero(GameObject gameObject, int statSlot, int firstSkill) : base(gameObject)
	{
		HeroStats stats = (HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[statSlot];
		AttackDamageStat = stats.attackDamageStat;
		AttackSpeedStat = stats.attackSpeedStat;
		RangeStat = stats.rangeStat;
		ResilienceStat = stats.resilienceStat;
		WalkSpeedStat = stats.walkSpeedStat;
		CriticalChanceStat = stats.criticalChanceStat;
		NavigationType_ = Character.NavigationType.Wall;
		this.firstSkill = firstSkill;
	}

	/// <summary>
	/// The chance of a critical hit, from 0 to 1: the stat is in percent.
	/// </summary>
	public static float CriticalCalculation(int stat)
	{
		return stat / 100f;
	}

	/// <summary>
	/// Skill field (0 or 1) can be started: the profile has it and its cooldown has passed.
	/// </summary>
	public bool SkillReady(int field)
	{
		return SkillLevel(field) > 0 && cooldowns[field] <= 0;
	}

	/// <summary>
	/// Opens the action circle when a skill is ready.
	/// </summary>
	public void OpenActionCircle()
	{
		ActionCircleOpen = SkillReady(0) || SkillReady(1);
	}

	public void CloseActionCircleImmediately()
	{
		ActionCircleOpen = false;
	}

	/// <summary>
	/// Starts skill field from its icon; its cooldown begins anew.
	/// </summary>
	public void UseSkill(int field)
	{
		CloseActionCircleImmediately();
		cooldowns[field] = SKILL_COOLDOWN;
		StartSkill(field);
	}

	/// <summary>
	/// The icon of skill field in the action circle, in GUI pixels: above the hero, the first skill on
	/// the left and the second on the right.
	/// </summary>
	public Rect SkillIconRect(int field)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(GameObject_.transform.position);
		float width = 0.087f * Screen.width;
		float height = 0.1173f * Screen.height;
		return new Rect(screen.x + (field - 1) * width, Screen.height - screen.y - 0.05f * Screen.height - height, width, height);
	}

	public void DrawActionCircle()
	{
		for (int field = 0; field < 2; field++)
		{
			if (ActionCircleOpen && SkillReady(field))
			{
				GUI.DrawTexture(SkillIconRect(field), (Texture)Resources.Load("Textures/UI/" + SKILL_ICONS[firstSkill + field]));
			}
		}
	}

	/// <summary>
	/// Skill cooldowns and an area skill's time pass while the hero isn't frozen; the enemies in the
	/// area are hurt once a second, from half a second after it came.
	/// </summary>
	public override void Update()
	{
		base.Update();
		for (int field = 0; field < 2 && !Frozen; field++)
		{
			cooldowns[field] -= Time.deltaTime;
		}
		if (areaTimeLeft > 0 && !Frozen)
		{
			areaTimeLeft -= Time.deltaTime;
			areaHitWait -= Time.deltaTime;
			if (areaHitWait <= 0)
			{
				areaHitWait = 1;
				foreach (Enemy enemy in EnemiesNear(areaPosition, areaRadius))
				{
					Hurt(enemy, SkillValue(areaField, 0));
				}
			}
		}
	}

	/// <summary>
	/// An area skill (field) at position: for seconds the enemies within radius lose the skill's
	/// damage (its first upgrade) each second.
	/// </summary>
	protected void StartArea(int field, Vector3 position, float radius, float seconds)
	{
		areaField = field;
		areaPosition = position;
		areaRadius = radius;
		areaTimeLeft = seconds;
		areaHitWait = 0.5F;
	}

	/// <summary>
	/// Position moved for one frame where the device's tilt (Input.acceleration) steers it, kept on
	/// the map.
	/// </summary>
	protected static Vector3 TiltSteered(Vector3 position)
	{
		Tile[,] grid = PathFinder.GetPathFinder().Grid;
		position += new Vector3(Input.acceleration.x, 0, Input.acceleration.y) * TILT_SPEED * Time.deltaTime;
		position.x = Mathf.Clamp(position.x, 0, (grid.GetLength(0) - 1) * Tile.SIZE);
		position.z = Mathf.Clamp(position.z, 0, (grid.GetLength(1) - 1) * Tile.SIZE);
		return position;
	}

	/// <summary>
	/// What skill field does: each hero sets the flags LevelState carries out.
	/// </summary>
	protected virtual void StartSkill(int field)
	{
	}

	/// <summary>
	/// Skill field can be used at once, as the level scripts want after raising its level.
	/// </summary>
	protected void MakeSkillReady(int field)
	{
		cooldowns[field] = 0;
	}

	/// <summary>
	/// The value of upgrade number upgrade of skill field (Skills.xml) at the profile's level.
	/// </summary>
	protected float SkillValue(int field, int upgrade)
	{
		return ((SkillUpgrade)Skills.GetSkills().GetSkill(firstSkill + field).skillUpgrades[upgrade]).Values[SkillLevel(field) - 1];
	}

	/// <summary>
	/// The enemies within radius of a world position.
	/// </summary>
	protected static List<Enemy> EnemiesNear(Vector3 position, float radius)
	{
		List<Enemy> enemies = new List<Enemy>();
		foreach (Character character in ((Game)UnityEngine.Object.FindObjectOfType(typeof(Game))).Characters)
		{
			if (character is Enemy && (character.Position2D - new Vector2(position.x, position.z)).sqrMagnitude < radius * radius)
			{
				enemies.Add((Enemy)character);
			}
		}
		return enemies;
	}

	/// <summary>
	/// A skill's hit on an enemy: damage less what its armor stops.
	/// </summary>
	protected static void Hurt(Enemy enemy, float damage)
	{
		enemy.HitPoints -= Mathf.RoundToInt(damage * (1 - enemy.Armor));
	}

	private int SkillLevel(int field)
	{
		return Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[firstSkill + field];
	}
}
