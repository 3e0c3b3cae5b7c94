/*
 * Holds the per-level data of the LevelState game state: constants, timers, counters, flags,
 * screen rectangles, prefab and object references, and lists of waves, walls and enemy parts.
 * Everything is private except the two public constants and the static enemy count. The
 * constructor only stores the Game reference it receives. Every other field takes its declared
 * initial value when the object is created, so a new LevelState starts with zeroed timers and
 * counters, bonus multipliers of 1, list indexes of -1 and empty lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class LevelState : GameState
{
    public const float WALL_DESTROY_MAX_TIME_REACTION = 0.5f;

    public const float HELICOPTER_SPEED = 10.0F;
    /// <summary>
    /// Static, so one count is shared by every LevelState instance; the constructor does not reset
    /// it, so a new level begins with whatever value the previous one left.
    /// </summary>
    public static int enemyAmount = 0;
    //========================
    // FIELDS
    //========================
    // game Objects
    private Character activeCharacter;
    private Character lastActiveCharacter;
    private Tile lastTileUsedForPathFinding;
    private Pulser pulser;
    private ComicPage comicPage;
    private AudioSource helitakeoffAudio;

    private GameObject background;
    private GameObject helicopter;
    private GameObject l1CraterKeith;
    private GameObject inGameUI;
	private GameObject constructionPanel; //Wall Panel
	private GameObject blueCloud;
	private GameObject blueCloud2; 
	private GameObject badgerCloud;
	private GameObject goopTrash;
	private GameObject cage;
	private GameObject fireBall;
	private GameObject spawnEffectLeft;
	private GameObject spawnEffectRight;

	// Prefabs
	private Object skeletonBomParticle;
	private Object stompParticle;
	private Object constructionPlanePrefab;
	private Object healingEffect;
	private Object speedEffect;

	// GUI Styles
	private GUIStyle kingHealthStyle;
	private GUIStyle orbsLabelStyle;
	private GUIStyle bonusLabelStyle;
	private GUIStyle rubbleLabelStyle;
	private GUIStyle victoryLabelStyle;
	private GUIStyle victoryResultStyle;
	private GUIStyle wavetimeStyle;
	private GUIStyle pauseMenuStyle;
	private GUIStyle menuStyle;

	// Texures
	private Texture2D redPixel;
	private Texture pauseMenuTexture;

	// Audio
	private AudioSource bombTickerAudio;

	// time variabless
	private float levelStateTimer = 0.0F;
	private float badgerCloudTimer = 0.0F;
	private float goopTrashTimer = 0.0F;
	private float lastWaveTime = 0.0F;
	private float helicopterWaitTime = 0.0F;
	private float keithFlipTime = 0.0F;
	private float waitTimeBeforeFinalScreen = 0.0F;
	private float levelTime = 0.0F;
	private float waitTimeBeforeHeroShoutInside = 0.0F;
	private float siegeModeWaveWaitTime = 0.0F;
	private float finalScreenTime = 0.0F;
	
	// Bonus counters
	private int lastSkeletonPartsIndex;
	private int lastZombiePartsIndex;
	private int rubble; // used to hold collected rubble during this level
	private int helicopterState = 0; // state machine, see handling function how states work
	private int levelState = 0;
	private int enemiesDestroyed = 0;
	private int wavesDestroyed = 0;
	private int wavesSpawned = 0;
	private int moralebarPoints = 0;

	private int siegeModeUnitsInside = 0;
	private int siegeModeWaveTotalHitpoints = 0;
	private int tempBlueOrbs = 0;
	private int rubblelvl5 = 0;

	// Button rects
	private Rect menuRect = new Rect();
	/// <summary>
	/// Like menuRect above, these start as zero-sized rectangles at the origin and cover no area
	/// until they are assigned.
	/// </summary>
	private Rect fastForwardRect = new Rect();
	private Rect orbRect = new Rect();
	private Rect waveTimeRect = new Rect();
	/// <summary>
	/// These button rectangles are computed once, as fractions of Screen.width and Screen.height at
	/// construction time; on a 1920x1080 screen this one starts at x 76.8, y 993.6 and is 384 wide
	/// by 74.52 high.
	/// </summary>
	private Rect getFreeOrbsBtnRect =	new Rect(Screen.width * 0.04f, Screen.height * 0.92f, Screen.width * 0.2f, Screen.height * 0.069f);
	private Rect featuredAppBtnRect = 	new Rect(Screen.width * 0.56f, Screen.height * 0.87f, Screen.width * 0.142f, Screen.height * 0.149f);
	private Rect shopBtnRect = 			new Rect(Screen.width * 0.425f, Screen.height * 0.92f, Screen.width * 0.11f,  Screen.height * 0.069f);
	private Rect restartBtnRect = 		new Rect(Screen.width * 0.2575f, Screen.height * 0.92f, Screen.width * 0.15f, Screen.height * 0.069f);
	private Rect continueBtnRect = 		new Rect(Screen.width * 0.74f, Screen.height * 0.92f, Screen.width * 0.2f, Screen.height * 0.069f);
	private Rect constructionButtonRect = 	new Rect(0, Screen.height * 0.80f, 0.185f * Screen.width, 0.2f * Screen.height);

	// Bonus texts
	private Vector2 moralebarTop = Vector2.zero;
	private Vector2 moralebarBottom = Vector2.zero;
	private Vector2 speedPos = Vector2.zero;
	private Vector2 damagePos = Vector2.zero;
	private Vector2 rangePos = Vector2.zero;
	private Vector2 rubbleLabelPos = Vector2.zero;
	private Vector2 menuLabelPos = Vector2.zero;

	/// <summary>
	/// The multipliers start at 1.0 so that, until a bonus changes them, multiplying a speed,
	/// damage or range value by them leaves it unchanged; a value of 1.2 would turn 10 into 12.
	/// </summary>
	private float speedBonus = 1.0F;
	private float damageBonus = 1.0F;
	private float rangeBonus = 1.0F;


	// ListIndex to keith in teamCharacters, if "-1" Keith is not not a hero
	// Cant find a better way to get the spesific indexpos in list..
	private int kingListIndex = -1;
	/// <summary>
	/// All eight indexes start at -1, and a List indexer throws ArgumentOutOfRangeException for -1,
	/// so each must be checked before it is used as a list index.
	/// </summary>
	private int keithListIndex = -1;
	private int amyListIndex = -1;
	private int godfreyListIndex = -1;
	private int crazyListIndex = -1;
	private int spudListIndex = -1;
	private int carlListIndex = -1;
	private int lordAntagonistIndex = -1;


	// Lists
	private List<ActiveEnemyWave> activeEnemyWaves = new List<ActiveEnemyWave>();
	private List<GameObject> constructionWallSiblingPlates = new List<GameObject>();
	private List<GameObject> constructionWallPlates = new List<GameObject>();
	private List<SkeletonBomb> skeletonBombs = new List<SkeletonBomb>();
	private List<GameObject> enemyParts = new List<GameObject>();
	private List<GameObject> skeletonParts = new List<GameObject>();
	private List<GameObject> zombieParts = new List<GameObject>();
	private List<WallPiece> wallsPlacedByPlayer = new List<WallPiece>();

	/// <summary>
	/// A non-generic ArrayList, so its elements are stored as object and must be cast back to their
	/// real type when read.
	/// </summary>
	private ArrayList restingEnemiesInWaves = new ArrayList();

	private BonusType bonusType = BonusType.None;

	/// <summary>
	/// Starts at 25 while moralebarPoints starts at 0.
	/// </summary>
	private int moraleBarMax = 25;

	private List<Vector2> approvedTilesForBuild = new List<Vector2>();

	private Vector2 lastCharacterChangeTouchPosition = Vector2.zero;
	private Vector2 lastDownTouchPosition = Vector2.zero;


	private List<Enemy.Type> siegeModeUnitsAvailable = new List<Enemy.Type>();

	// bools
	private bool levelStateTimerEnabled = false;
	private bool amyZapState = false;
	private bool godfreyFierceCreatureState = false;
	private bool goopTargetSelectState = false; 
	private bool paused = false;
	private bool moraleBonusRound1Finished = false;
	private bool victory = false;
	private bool doubleSpeed = false;
	private bool defeated = false;
	private bool ReadyToFindNewOpponentsAfterDialog = false; 
	private bool constructionMode = false;
	private bool holdEnemyWaves = false;
	private bool helicopterCanMove = false; 
	private bool constructionPanelUnlockedInLvl5 = false; 
	private bool firstTimeBuildLvl5 = false;
	private bool readyToBuildNewWall = false;
    //========================
    // CONSTRUCTOR
    //========================
    public LevelState(Game game)
	{
		// Assigns the game field inherited from GameState. The field initializers above have
		// already run by this point, so the screen-based rectangles reflect the screen size at the
		// moment this constructor is called.
		this.game = game;
	}
	//========================
}
