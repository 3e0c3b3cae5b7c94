using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The one game object: it holds the profiles and the level being played, runs the current state
/// and draws it.
/// </summary>
public class Game : MonoBehaviour
{
	public enum State
	{
		MainMenuState,
		WorldMapState,
		LevelState
	}

	public const int TOTAL_AMOUNT_LEVELS = 10;

	public static Profile[] PROFILES = new Profile[3];
	public static int ACTIVE_PROFILE_INDEX;
	public static bool TAPJOY_IS_ACTIVE
	{
		get { return Settings.FREEMIUM; }
	}
	public static bool CameraLocked;
	public static bool CameraRollingStone;
	public static bool ScreenRotationEnabled;
	public static float INGAME_UI_SCALE = 1.0F;

	/// <summary>
	/// Where the units' shadows lie below them, as the level scripts place theirs.
	/// </summary>
	private static readonly Vector3 UNIT_SHADOW_OFFSET = new Vector3(0, -0.01f, -1);

	private GameState currentState;
	private StatUpdater statUpdater;
	/// <summary>
	/// The objects of the level's map, of what it places at each start, and those the level played
	/// before left standing.
	/// </summary>
	private List<GameObject> staticElements = new List<GameObject>();
	private List<GameObject> dynamicElements = new List<GameObject>();
	private List<GameObject> looseElements = new List<GameObject>();
	private Vector3 lastCameraDragPosition;

	public List<Character> Characters { get; private set; }
	public DialogSystem DialogSystem { get; private set; }
	public SoundManager SoundManager_ { get; private set; }
	public List<EnemyWave> EnemyWaves { get; private set; }
	public List<Gate> Gates { get; private set; }
	public List<PowerOrb> PowerOrbs { get; private set; }
	public Tile[,] Grid { get; private set; }
	public Inn Inn { get; private set; }
	public int LevelNumber { get; set; }
	public bool SiegeMode { get; set; }
	public bool Loading { get; set; }
	public int LoadingTextureIndex { get; private set; }
	public bool StateExitComplete { get; private set; }
	public bool OpenShopAfterLevel { get; set; }
	public bool BannerEnabled { get; private set; }
	public int WaveBonus { get; set; }
	public int WaveNumber { get; set; }

	private void Awake()
	{
		Characters = new List<Character>();
		DialogSystem = new DialogSystem();
		SoundManager_ = new SoundManager();
		EnemyWaves = new List<EnemyWave>();
		Gates = new List<Gate>();
		PowerOrbs = new List<PowerOrb>();
		CharacterStatCollection.LoadCharacterStatCollection();
	}

	private void Start()
	{
		for (int i = 0; i < PROFILES.Length; i++)
		{
			PROFILES[i] = Profile.Load(i);
		}
		ChangeState(State.MainMenuState);
	}

	/// <summary>
	/// The current state runs once its Init has ended. The key S shows and hides the stat window
	/// on any screen.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.S))
		{
			if (statUpdater == null)
			{
				ShowStatWindow();
			}
			else
			{
				statUpdater = null;
			}
		}
		if (currentState != null && !Loading)
		{
			currentState.Update();
		}
	}

	private void OnGUI()
	{
		if (Loading)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ResourceManager.GetResourceManager().GetLoadingTexture(LoadingTextureIndex));
		}
		else if (currentState != null)
		{
			currentState.OnGUI();
			DialogSystem.OnGUI();
			MessageSystem.GetMessageSystem().OnGUI();
			HandSystem.GetHandSystem().OnGUI();
		}
		if (statUpdater != null)
		{
			statUpdater.OnGUI();
		}
	}

	/// <summary>
	/// Runs the old state's Exit and the new state's Init as coroutines; the new Init may wait for
	/// StateExitComplete. Loading stays true until the new Init has ended.
	/// </summary>
	public void ChangeState(State state)
	{
		GameState previousState = currentState;
		// Leaving a level takes its result: the progress it wrote into the active profile is kept.
		if (previousState is LevelState)
		{
			PROFILES[ACTIVE_PROFILE_INDEX].Save();
		}
		switch (state)
		{
		case State.MainMenuState:
			currentState = new MainMenuState(this);
			break;
		case State.WorldMapState:
			currentState = new WorldMapState(this);
			break;
		case State.LevelState:
			currentState = new LevelState(this);
			break;
		}
		StateExitComplete = false;
		Loading = true;
		StartCoroutine(ExitState(previousState));
		StartCoroutine(InitState(currentState));
	}

	private IEnumerator ExitState(GameState previousState)
	{
		if (previousState != null)
		{
			yield return previousState.Exit();
		}
		StateExitComplete = true;
	}

	private IEnumerator InitState(GameState state)
	{
		yield return state.Init();
		StopLoading();
	}

	public void StopLoading()
	{
		Loading = false;
	}

	/// <summary>
	/// Shows the stat window (StatUpdater) over the current screen.
	/// </summary>
	public void ShowStatWindow()
	{
		if (statUpdater == null)
		{
			statUpdater = new StatUpdater();
		}
	}

	/// <summary>
	/// Empties slot index (Seconds 0) and keeps it so.
	/// </summary>
	public static void CleanProfile(int index)
	{
		PROFILES[index] = new Profile();
		PROFILES[index].Index = index;
		PROFILES[index].Save();
	}

	/// <summary>
	/// The point on the map at offset height above the ground, below the given position.
	/// </summary>
	public static Vector3 GetMapPosition(Vector3 position, float offset)
	{
		return new Vector3(position.x, offset, position.z);
	}

	/// <summary>
	/// The pointer in GUI coordinates: y counts down from the top of the screen.
	/// </summary>
	public static Vector2 InvertedScreenPosition()
	{
		return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
	}

	/// <summary>
	/// The level's file Resources/Levels/LevelN.xml, or null when there is none.
	/// </summary>
	public Level LoadXMLInLevel(int levelNumber)
	{
		TextAsset levelFile = (TextAsset)Resources.Load("Levels/Level" + levelNumber);
		if (levelFile == null)
		{
			return null;
		}
		return (Level)new XmlSerializer(typeof(Level)).Deserialize(new StringReader(levelFile.text));
	}

	/// <summary>
	/// Builds the grid with its walls and the Inn. What the level played before left standing
	/// waits for RemoveLooseElements.
	/// </summary>
	public void InitStaticLevel(Level level)
	{
		looseElements.AddRange(staticElements);
		staticElements.Clear();
		Grid = new Tile[level.Rows[0].Length, level.Rows.Count];
		ForEachTile(level, delegate(Tile tile, char kind)
		{
			if ("#Iorgc".IndexOf(kind) >= 0)
			{
				tile.WallEntity = new WallPiece();
			}
			if (kind == 'I')
			{
				Inn = new Inn();
				Inn.GameObject_ = AddElement(staticElements, "Prefabs/Props/Inn", tile.WorldPosition, "Inn");
			}
		});
	}

	/// <summary>
	/// Places what a level starts with, anew at each start and restart: the King and the heroes
	/// already there, the gates, the power orbs, the rubble, the disabled tiles and the waves.
	/// Every character and object of the last start goes.
	/// </summary>
	public void InitDynamicLevel(Level level)
	{
		RemoveCharacters();
		foreach (GameObject element in dynamicElements)
		{
			Destroy(element);
		}
		dynamicElements.Clear();
		Gates.Clear();
		PowerOrbs.Clear();
		EnemyWaves.Clear();
		EnemyWaves.AddRange(level.Waves);
		ForEachTile(level, delegate(Tile tile, char kind)
		{
			tile.Disabled = kind == '-';
			tile.UnitEntity = null;
			tile.GroundBanana = null;
			tile.CarryingBomb = false;
			tile.Rubble = char.ToUpper(kind) == 'R' ? AddElement(dynamicElements, "Prefabs/Props/Rubble", tile.WorldPosition, "Rubble") : null;
			if (char.ToUpper(kind) == 'O')
			{
				PowerOrb orb = new PowerOrb();
				orb.GridCoordinates = tile.GridPosition;
				orb.GameObject_ = AddElement(dynamicElements, "Prefabs/Props/PowerOrb", tile.WorldPosition, "PowerOrb");
				PowerOrbs.Add(orb);
			}
			if (kind == 'G')
			{
				Gate gate = new Gate();
				gate.GridCoordinates = tile.GridPosition;
				gate.GameObject_ = AddElement(dynamicElements, "Prefabs/Props/Gate", tile.WorldPosition, "Gate");
				Gates.Add(gate);
			}
			if (kind == 'K')
			{
				PlaceCharacter(new King(AddUnitObject("King", tile, Quaternion.identity, "King")), tile);
			}
			if (kind == 'g')
			{
				AddGodfrey(tile, Quaternion.identity, "Godfrey");
			}
			if (kind == 'c')
			{
				AddCrazy(tile, Quaternion.identity, "Crazy");
			}
		});
	}

	/// <summary>
	/// Destroys what the level played before left standing.
	/// </summary>
	public void RemoveLooseElements()
	{
		foreach (GameObject element in looseElements)
		{
			Destroy(element);
		}
		looseElements.Clear();
	}

	/// <summary>
	/// Takes a character out of the level with its object, shadow and path marks.
	/// </summary>
	public void RemoveCharacter(Character character)
	{
		Destroy(character.GameObject_);
		Destroy(character.Shadow);
		character.ClearPathMarks();
		character.LeaveTile();
		Characters.Remove(character);
	}

	/// <summary>
	/// Takes every character out of the level.
	/// </summary>
	public void RemoveCharacters()
	{
		while (Characters.Count > 0)
		{
			RemoveCharacter(Characters[0]);
		}
	}

	/// <summary>
	/// Keeps the camera's view over the map; a map smaller than the view stays centred in it.
	/// </summary>
	public void ClampCamera()
	{
		if (Grid == null)
		{
			return;
		}
		Vector3 position = Camera.main.transform.position;
		float halfHeight = Camera.main.orthographicSize;
		float halfWidth = halfHeight * Screen.width / Screen.height;
		position.x = ClampToMap(position.x, halfWidth, Grid.GetLength(0) * Tile.SIZE);
		position.z = ClampToMap(position.z, halfHeight, Grid.GetLength(1) * Tile.SIZE);
		Camera.main.transform.position = position;
	}

	private static float ClampToMap(float centre, float halfView, float mapLength)
	{
		float start = -Tile.SIZE / 2;
		if (2 * halfView >= mapLength)
		{
			return start + mapLength / 2;
		}
		return Mathf.Clamp(centre, start + halfView, start + mapLength - halfView);
	}

	/// <summary>
	/// A drag scrolls the map under the finger, unless the camera is locked.
	/// </summary>
	public void MoveCamera()
	{
		if (Game.CameraLocked || !Input.GetMouseButton(0))
		{
			return;
		}
		if (!Input.GetMouseButtonDown(0))
		{
			Vector3 drag = Camera.main.ScreenToWorldPoint(lastCameraDragPosition) - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Camera.main.transform.position = Camera.main.transform.position + new Vector3(drag.x, 0, drag.z);
			ClampCamera();
		}
		lastCameraDragPosition = Input.mousePosition;
	}

	public Character AddKeith(Tile tile, Quaternion rotation, string name)
	{
		return PlaceCharacter(new Keith(AddUnitObject("Keith", tile, rotation, name)), tile);
	}

	public Character AddAmy(Vector2 gridPosition, Quaternion rotation, string name)
	{
		Tile tile = Grid[(int)gridPosition.x, (int)gridPosition.y];
		return PlaceCharacter(new Amy(AddUnitObject("Amy", tile, rotation, name)), tile);
	}

	public Character AddGodfrey(Tile tile, Quaternion rotation, string name)
	{
		return PlaceCharacter(new Godfrey(AddUnitObject("Godfrey", tile, rotation, name)), tile);
	}

	public Character AddCrazy(Tile tile, Quaternion rotation, string name)
	{
		return PlaceCharacter(new Crazy(AddUnitObject("Crazy", tile, rotation, name)), tile);
	}

	public Character AddCarl(Tile tile, Quaternion rotation, string name)
	{
		return PlaceCharacter(new Carl(AddUnitObject("Carl", tile, rotation, name)), tile);
	}

	public Character AddSpud(Tile tile, Quaternion rotation, string name)
	{
		return PlaceCharacter(new Spud(AddUnitObject("Spud", tile, rotation, name)), tile);
	}

	/// <summary>
	/// An enemy of type on tile, one of wave's enemies when a wave brings it. Each Enemy.Type is
	/// the name of its class.
	/// </summary>
	public Enemy AddEnemy(Enemy.Type type, Tile tile, int hitPointsLevel, ActiveEnemyWave wave)
	{
		GameObject unit = AddUnitObject(type.ToString(), tile, Quaternion.identity, type.ToString());
		Enemy enemy;
		if (type == Enemy.Type.CommonSkeleton)
		{
			enemy = new CommonSkeleton(CharacterStatCollection.CharacterType.CommonSkeleton, unit, hitPointsLevel, 1, 1, wave);
		}
		else
		{
			enemy = (Enemy)Activator.CreateInstance(Type.GetType(type.ToString()), unit, hitPointsLevel, 1, 1, wave);
		}
		enemy.ChangeAnimation(Character.AnimationType.WalkDown);
		PlaceCharacter(enemy, tile);
		return enemy;
	}

	public void AddShadow(Character character, Vector3 offset)
	{
		GameObject shadow = (GameObject)Instantiate(Resources.Load("Prefabs/Units/Shadow"), character.GameObject_.transform.position + offset, Quaternion.identity);
		shadow.name = "Shadow";
		shadow.transform.parent = character.GameObject_.transform;
		character.Shadow = shadow;
	}

	public GameObject AddCage(Vector2 position)
	{
		return AddElement(dynamicElements, "Prefabs/Props/Cage", new Vector3(position.x, 0, position.y), "Cage");
	}

	public void AddTent(Vector2 position, int variant)
	{
		AddElement(dynamicElements, "Prefabs/Props/Tent" + variant, new Vector3(position.x, 0, position.y), "Tent");
	}

	public GameObject AddGroundBanana(Tile tile, string name)
	{
		return AddElement(dynamicElements, "Prefabs/Props/GroundBanana", tile.WorldPosition, name);
	}

	public void AddLordAntagonist(Vector3 position, Tile tile)
	{
		AddEnemy(Enemy.Type.LordAntagonist, tile, 1, null).GameObject_.transform.position = position;
	}

	/// <summary>
	/// A character on tile: listed, with a shadow, and the tile's unit unless it is an enemy.
	/// </summary>
	private Character PlaceCharacter(Character character, Tile tile)
	{
		character.Occupy(tile);
		Characters.Add(character);
		AddShadow(character, UNIT_SHADOW_OFFSET);
		return character;
	}

	private GameObject AddUnitObject(string prefab, Tile tile, Quaternion rotation, string name)
	{
		GameObject unit = (GameObject)Instantiate(Resources.Load("Prefabs/Units/" + prefab), GetMapPosition(tile.WorldPosition, 0.05f), rotation);
		unit.name = name;
		return unit;
	}

	private static GameObject AddElement(List<GameObject> elements, string prefab, Vector3 position, string name)
	{
		GameObject element = (GameObject)Instantiate(Resources.Load(prefab), position, Quaternion.identity);
		element.name = name;
		elements.Add(element);
		return element;
	}

	/// <summary>
	/// Calls action for each tile of the grid with its character in the level's rows; the first
	/// row is the top of the map.
	/// </summary>
	private void ForEachTile(Level level, Action<Tile, char> action)
	{
		for (int row = 0; row < level.Rows.Count; row++)
		{
			int y = level.Rows.Count - 1 - row;
			for (int x = 0; x < level.Rows[row].Length; x++)
			{
				if (Grid[x, y] == null)
				{
					Grid[x, y] = new Tile(x, y);
				}
				action(Grid[x, y], level.Rows[row][x]);
			}
		}
	}

	/// <summary>
	/// Tapjoy's banner ad shows from delay seconds on.
	/// </summary>
	public IEnumerator EnableBannerWithDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
		if (!BannerEnabled)
		{
			TapjoyAndroid.showDisplayAd();
			BannerEnabled = true;
		}
	}

	public void OpenFeaturedApp()
	{
		TapjoyAndroid.showFeaturedApp();
	}
}
