using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// An enemy unit that chases the King.
/// </summary>
public class Enemy : Warrior
{
	public enum Type
	{
		CommonSkeleton,
		BomberSkeleton,
		ArmoredSkeleton,
		SkeletonClown,
		SkeletonDino,
		CommonZombie,
		BomberZombie,
		Blob,
		MegaBlob,
		Dragon,
		MageSkeleton,
		GiantGiant,
		Cyclops,
		LordAntagonist
	}

	public enum State
	{
		Idle,
		ChasingKing
	}

	/// <summary>
	/// Seconds of fighting between two stomps of an enemy that stomps.
	/// </summary>
	private const float STOMP_INTERVAL = 10.0F;

	/// <summary>
	/// An enemy shouts once in at most this many tiles of its walk.
	/// </summary>
	private const int SHOUT_TILES = 12;

	/// <summary>
	/// The Language prefix of each kind's shouts (ZOMBSHOUT0, ZOMBSHOUT1, ...); the other kinds are
	/// skeletons.
	/// </summary>
	private static readonly Dictionary<string, string> shoutKinds = new Dictionary<string, string>
	{
		{ "CommonZombie", "ZOMBSHOUT" }, { "BomberZombie", "ZOMBSHOUT" }, { "Blob", "BLOBSHOUT" }, { "MegaBlob", "BLOBSHOUT" },
		{ "SkeletonClown", "CLOWNSHOUT" }, { "GiantGiant", "GIANTSHOUT" }, { "Cyclops", "GIANTSHOUT" }, { "Dragon", "DRAGONSHOUT" }
	};

	private int hitPointsStat;
	private float hitPointsMultiplier;
	private float attackWait;
	private float stompWait;
	private int tilesBeforeShout = Random.Range(1, SHOUT_TILES + 1);

	/// <summary>
	/// A giant or cyclops stomps while it fights: LevelState stuns the heroes and the King near it
	/// (CanStun) and shows the stomp's dust (pendingParticle).
	/// </summary>
	protected bool stomps;

	public Enemy.State State_ { get; set; }
	public int HitPoints { get; set; }
	public int StartHitPoints { get; set; }
	public float StartWalkSpeed { get; set; }
	public int PriorityStat { get; set; }
	public bool MustUpdatePath { get; set; }
	public bool CanStun { get; set; }
	public bool pendingParticle { get; set; }
	/// <summary>
	/// The hero or King the enemy hit at in its last frame, or null.
	/// </summary>
	protected Warrior Opponent { get; private set; }

	public override int HitPointsStat
	{
		get { return hitPointsStat; }
		set
		{
			hitPointsStat = value;
			StartHitPoints = (int)HitPointsCalculation(value, hitPointsMultiplier);
		}
	}

	/// <summary>
	/// An enemy with the stats of its slot in the stat collection, its hit points, damage and walk
	/// speed times their level, and one of wave's enemies when a wave brings it. It walks on the
	/// floor and starts with full hit points. Now and then, on a new tile of its walk, it shouts one
	/// of its kind's lines, which LevelState shows once.
	/// </summary>
	public Enemy(int statSlot, GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(gameObject)
	{
		hitPointsMultiplier = hitPointsLevel;
		damageMultiplier = damageLevel;
		speedMultiplier = speedLevel;
		EnemyStats stats = (EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[statSlot];
		AttackDamageStat = stats.attackDamageStat;
		AttackSpeedStat = stats.attackSpeedStat;
		RangeStat = stats.rangeStat;
		ResilienceStat = stats.resilienceStat;
		HitPointsStat = stats.hitpointsStat;
		WalkSpeedStat = stats.walkSpeedStat;
		ArmorStat = stats.armorStat;
		PriorityStat = stats.priorityStat;
		HitPoints = StartHitPoints;
		StartWalkSpeed = WalkSpeed;
		NavigationType_ = Character.NavigationType.Floor;
		if (wave != null)
		{
			wave.Enemies.Add(this);
		}
	}

	/// <summary>
	/// An enemy's hit points: the stat times the level multiplier.
	/// </summary>
	public static float HitPointsCalculation(int stat, float multiplier)
	{
		return stat * multiplier;
	}

	/// <summary>
	/// Enemies reach on the same scale as heroes: a stat of 10 is one tile.
	/// </summary>
	public static new float RangeCalc(int stat)
	{
		return Character.RangeCalc(stat);
	}

	/// <summary>
	/// A chasing enemy with a hero or the King in range stands and hits him every AttackSpeed
	/// seconds: the King loses the damage his armor lets through, while a hero, who has no hit
	/// points, only holds it up. Otherwise it walks on. One that stomps stomps every STOMP_INTERVAL
	/// seconds of the fight.
	/// </summary>
	public override void Update()
	{
		Opponent = State_ != Enemy.State.ChasingKing || Frozen || StunnedTime > 0 ? null : FindOpponent();
		Attacking = Opponent != null;
		attackWait -= Time.deltaTime;
		if (Attacking && attackWait <= 0)
		{
			attackWait = AttackSpeed;
			if (Opponent is King)
			{
				((King)Opponent).HitPoints -= Mathf.RoundToInt(AttackDamage * (1 - Opponent.Armor));
			}
		}
		stompWait = Attacking && stomps ? stompWait + Time.deltaTime : 0;
		if (stompWait >= STOMP_INTERVAL)
		{
			stompWait = 0;
			CanStun = true;
			pendingParticle = true;
		}
		base.Update();
		if (ReachedNewTile && --tilesBeforeShout == 0)
		{
			Shout = RandomShout();
			tilesBeforeShout = Random.Range(1, SHOUT_TILES + 1);
		}
	}

	/// <summary>
	/// One of the Language lines of the enemy's kind, taken at random.
	/// </summary>
	private string RandomShout()
	{
		string kind;
		if (!shoutKinds.TryGetValue(GetType().Name, out kind))
		{
			kind = "SKELSHOUT";
		}
		FieldInfo[] lines = typeof(Language).GetFields().Where(field => field.Name.StartsWith(kind)).ToArray();
		return (string)lines[Random.Range(0, lines.Length)].GetValue(null);
	}

	/// <summary>
	/// The nearest hero or King in range; an enemy whose PriorityStat is above 1 goes for the King
	/// whenever he is in range.
	/// </summary>
	private Warrior FindOpponent()
	{
		Warrior nearest = null;
		float nearestDistance = Range * Range;
		foreach (Tile tile in PathFinder.GetPathFinder().Grid)
		{
			Warrior unit = tile.UnitEntity as Warrior;
			if (unit == null)
			{
				continue;
			}
			float distance = (unit.Position2D - Position2D).sqrMagnitude;
			if (unit is King && PriorityStat > 1 && distance <= Range * Range)
			{
				return unit;
			}
			if (distance <= nearestDistance)
			{
				nearest = unit;
				nearestDistance = distance;
			}
		}
		return nearest;
	}

	/// <summary>
	/// Walks the path LevelState.UpdateCharacterPath gave it, to the King.
	/// </summary>
	public void StartChasingKing()
	{
		State_ = Enemy.State.ChasingKing;
		StartMoving();
	}
}
