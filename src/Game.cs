using System;
using System.Collections;
using System.Collections.Generic;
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

	private GameState currentState;
	private StatUpdater statUpdater;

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

	public Level LoadXMLInLevel(int levelNumber)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void InitStaticLevel(Level level)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void InitDynamicLevel(Level level)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void RemoveLooseElements()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void ClampCamera()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void MoveCamera()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public Character AddKeith(Tile tile, Quaternion rotation, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public Character AddAmy(Vector2 gridPosition, Quaternion rotation, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public Character AddGodfrey(Tile tile, Quaternion rotation, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public Character AddCrazy(Tile tile, Quaternion rotation, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public Character AddCarl(Tile tile, Quaternion rotation, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public Character AddSpud(Tile tile, Quaternion rotation, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void AddShadow(Character character, Vector3 offset)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public GameObject AddCage(Vector2 position)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void AddTent(Vector2 position, int variant)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public GameObject AddGroundBanana(Tile tile, string name)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void AddLordAntagonist(Vector3 position, Tile tile)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public IEnumerator EnableBannerWithDelay(float delay)
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}

	public void OpenFeaturedApp()
	{
		throw new NotImplementedException("Battle: combat, results, pause and HUD");
	}
}
