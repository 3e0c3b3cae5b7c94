using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of every unit in a level: the King, the heroes and the enemies.
/// </summary>
public class Character
{
	public enum NavigationType
	{
		Floor,
		Wall
	}

	public enum AnimationType
	{
		IdleDown,
		WalkDown,
		Special1
	}

	private const float STUN_RADIUS = 15.0F;
	private const float STUN_TIME = 3.0F;

	private int attackDamageStat;
	private int attackSpeedStat;
	private int resilienceStat;
	private int walkSpeedStat;
	private int armorStat;

	/// <summary>
	/// The level multipliers of damage and walk speed.
	/// </summary>
	protected float damageMultiplier = 1.0F;
	protected float speedMultiplier = 1.0F;

	public GameObject GameObject_ { get; set; }
	public Sprite Sprite_ { get; set; }
	public GameObject Shadow { get; set; }
	public GameObject skill2Plane { get; set; }
	public Tile CurrentTile { get; set; }
	public Tile NextTile { get; set; }
	public Tile TargetTile { get; set; }
	public Vector2 Position2D { get; set; }
	public Vector3 previousPosition { get; set; }
	/// <summary>
	/// The grid coordinates still to walk, the next tile first.
	/// </summary>
	public List<Vector2> PathCoordinates { get; set; } = new List<Vector2>();
	public List<GameObject> PathMarks { get; set; } = new List<GameObject>();
	public bool ReachedNewTile { get; set; }
	public bool Movable { get; set; }
	public bool WalkEnabled { get; set; }
	public bool Attacking { get; set; }
	public bool Disabled { get; set; }
	public virtual bool ReadyToStun { get; set; }
	public float StunnedTime { get; set; }
	public float WalkSpeed { get; set; }
	public float AttackDamage { get; private set; }
	public float AttackSpeed { get; private set; }
	public float Resilience { get; private set; }
	public float Armor { get; private set; }
	public string Shout { get; set; }
	public virtual int HitPointsStat { get; set; }

	public int AttackDamageStat
	{
		get { return attackDamageStat; }
		set
		{
			attackDamageStat = value;
			AttackDamage = AttackDamageCalculation(value, damageMultiplier);
		}
	}

	public int AttackSpeedStat
	{
		get { return attackSpeedStat; }
		set
		{
			attackSpeedStat = value;
			AttackSpeed = AttackSpeedCalculation(value);
		}
	}

	public int ResilienceStat
	{
		get { return resilienceStat; }
		set
		{
			resilienceStat = value;
			Resilience = ResilienceCalculation(value);
		}
	}

	public int WalkSpeedStat
	{
		get { return walkSpeedStat; }
		set
		{
			walkSpeedStat = value;
			WalkSpeed = WalkSpeedCalculation(value) * speedMultiplier;
		}
	}

	public int ArmorStat
	{
		get { return armorStat; }
		set
		{
			armorStat = value;
			Armor = King.ArmorCalculation(value);
		}
	}

	/// <summary>
	/// The character hits multiplier times as hard as his damage stat says.
	/// </summary>
	public void SetDamageMultiplier(float multiplier)
	{
		damageMultiplier = multiplier;
		AttackDamage = AttackDamageCalculation(attackDamageStat, multiplier);
	}

	/// <summary>
	/// A unit shown by gameObject, standing where that object stands.
	/// </summary>
	public Character(GameObject gameObject)
	{
		GameObject_ = gameObject;
		Sprite_ = gameObject.GetComponent<Sprite>();
		previousPosition = gameObject.transform.position;
		Position2D = new Vector2(previousPosition.x, previousPosition.z);
		Movable = true;
		Shout = string.Empty;
	}

	/// <summary>
	/// Damage per hit: the stat times the level multiplier.
	/// </summary>
	public static float AttackDamageCalculation(int stat, float multiplier)
	{
		return stat * multiplier;
	}

	/// <summary>
	/// Seconds between hits: 4 at stat 0 (the King's fixed value in the stat window), 2 at 10 and
	/// 1 at 30.
	/// </summary>
	public static float AttackSpeedCalculation(int stat)
	{
		return 4f / (1f + stat / 10f);
	}

	/// <summary>
	/// Reach in world units: a stat of 10 is one tile, and a tile is 10 world units wide.
	/// </summary>
	public static float RangeCalc(int stat)
	{
		return stat / 10f * Tile.SIZE;
	}

	/// <summary>
	/// The share of a stun's time that the character stays stunned: 1 at stat 0, a half at 100.
	/// </summary>
	public static float ResilienceCalculation(int stat)
	{
		return 100f / (100f + stat);
	}

	/// <summary>
	/// World units per second: a stat of 10 walks one tile a second.
	/// </summary>
	public static float WalkSpeedCalculation(int stat)
	{
		return stat / 10f * Tile.SIZE;
	}

	public void ChangeAnimation(Character.AnimationType type)
	{
		Sprite_.PlayAnim((int)type);
	}

	/// <summary>
	/// Walks PathCoordinates from the current tile; with no path the character stays.
	/// </summary>
	public void StartMoving()
	{
		WalkEnabled = PathCoordinates.Count > 0;
		NextTile = WalkEnabled ? GridTile(PathCoordinates[0]) : null;
	}

	/// <summary>
	/// The character stands on tile at once (Amy's Zap, the King's teleport); his walk and its marks end.
	/// </summary>
	public void Teleport(Tile tile)
	{
		GameObject_.transform.position = Game.GetMapPosition(tile.WorldPosition, GameObject_.transform.position.y);
		Occupy(tile);
		ClearPathMarks();
		PathCoordinates.Clear();
		StartMoving();
	}

	/// <summary>
	/// The marks of the character's walk go.
	/// </summary>
	public void ClearPathMarks()
	{
		foreach (GameObject mark in PathMarks)
		{
			UnityEngine.Object.Destroy(mark);
		}
		PathMarks.Clear();
	}

	/// <summary>
	/// Stops the character for seconds, shortened by its resilience.
	/// </summary>
	public void Stun(float seconds)
	{
		StunnedTime = seconds * Resilience;
	}

	public void EndStun()
	{
		StunnedTime = 0;
	}

	/// <summary>
	/// Stuns for STUN_TIME seconds the opponents within STUN_RADIUS: heroes and the King for an
	/// enemy, enemies for the others. It is done once: ReadyToStun goes down.
	/// </summary>
	public void StunOpponets(List<Character> characters)
	{
		foreach (Character character in characters)
		{
			if ((character is Enemy) != (this is Enemy) && (character.Position2D - Position2D).sqrMagnitude < STUN_RADIUS * STUN_RADIUS)
			{
				character.Stun(STUN_TIME);
			}
		}
		ReadyToStun = false;
	}

	/// <summary>
	/// One frame: a stun counts down, else the character walks towards its next tile at WalkSpeed.
	/// Reaching it makes it the current tile and sets ReachedNewTile; the last tile of the path
	/// ends the walk.
	/// </summary>
	public virtual void Update()
	{
		if (StunnedTime > 0)
		{
			StunnedTime -= Time.deltaTime;
			if (StunnedTime <= 0)
			{
				EndStun();
			}
		}
		else if (WalkEnabled && !Disabled && !Attacking)
		{
			Vector3 position = GameObject_.transform.position;
			Vector3 target = Game.GetMapPosition(NextTile.WorldPosition, position.y);
			GameObject_.transform.position = Vector3.MoveTowards(position, target, WalkSpeed * Time.deltaTime);
			if ((GameObject_.transform.position - target).sqrMagnitude < 0.0001F)
			{
				Occupy(NextTile);
				ReachedNewTile = true;
				PathCoordinates.RemoveAt(0);
				StartMoving();
			}
		}
		previousPosition = GameObject_.transform.position;
		Position2D = new Vector2(previousPosition.x, previousPosition.z);
	}

	/// <summary>
	/// The character stands on tile now; a hero or the King holds it as the tile's unit, unless
	/// another unit holds it already.
	/// </summary>
	public void Occupy(Tile tile)
	{
		if (!(this is Enemy))
		{
			LeaveTile();
			if (tile.UnitEntity == null)
			{
				tile.UnitEntity = this;
			}
		}
		CurrentTile = tile;
	}

	/// <summary>
	/// A tile the character holds goes to another hero or the King who stands on it, or to none.
	/// </summary>
	public void LeaveTile()
	{
		if (CurrentTile == null || CurrentTile.UnitEntity != this)
		{
			return;
		}
		CurrentTile.UnitEntity = null;
		foreach (Character character in ((Game)UnityEngine.Object.FindObjectOfType(typeof(Game))).Characters)
		{
			if (character != this && !(character is Enemy) && character.CurrentTile == CurrentTile)
			{
				CurrentTile.UnitEntity = character;
			}
		}
	}

	private static Tile GridTile(Vector2 gridPosition)
	{
		return PathFinder.GetPathFinder().Grid[(int)gridPosition.x, (int)gridPosition.y];
	}
}
