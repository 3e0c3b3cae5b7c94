using System.Collections;

/// <summary>
/// One screen of the game. Game.ChangeState runs the old state's Exit and the new state's Init as
/// coroutines, then calls Update every frame and OnGUI from Game.OnGUI.
/// </summary>
public abstract class GameState : UnityEngine.Object
{
	protected Game game;

	public abstract IEnumerator Init();

	public abstract void Update();

	public virtual void OnGUI()
	{
	}

	public virtual IEnumerator Exit()
	{
		yield break;
	}
}
