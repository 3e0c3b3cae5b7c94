using UnityEngine;

public partial class LevelState : GameState
{
	/// <summary>
	/// A comic page over all; else the result screen once the level has ended; else the HUD that
	/// Init laid out, and the pause menu while paused.
	/// </summary>
	public override void OnGUI()
	{
		if (comicPage != null)
		{
			comicPage.OnGUI();
		}
		else if (victory || defeated)
		{
			if (showResultScreen)
			{
				DrawResultScreen();
			}
		}
		else
		{
			if (inGameUI.active)
			{
				DrawHUD();
				DrawActionCircles();
			}
			if (constructionPanel.active)
			{
				GUI.Label(new Rect(rubbleLabelPos.x, rubbleLabelPos.y, orbRect.width, orbRect.height), rubble.ToString(), rubbleLabelStyle);
			}
			if (paused)
			{
				DrawPauseMenu();
			}
		}
	}

	/// <summary>
	/// The menu label, the orbs found, the siege's next wave, the King's health, the morale bar and
	/// the bonus of a morale round.
	/// </summary>
	private void DrawHUD()
	{
		GUI.Label(new Rect(menuLabelPos.x, menuLabelPos.y, menuRect.width, menuRect.height), Language.MENU, menuStyle);
		GUI.Label(orbRect, tempBlueOrbs.ToString(), orbsLabelStyle);
		if (game.SiegeMode)
		{
			int seconds = Mathf.RoundToInt(Mathf.Clamp(siegeModeWaveWaitTime - (levelTime - lastWaveTime), 0, siegeModeWaveWaitTime));
			GUI.Label(waveTimeRect, Language.WAVE_NUMBER + " " + (game.WaveNumber + 1) + " " + Language.STARTS_IN + " " + seconds, wavetimeStyle);
		}
		King king = (King)game.Characters[kingListIndex];
		Rect healthBar = new Rect(King.kingHPBarStart.x, King.kingHPBarStart.y, King.kingHPBarEnd.x - King.kingHPBarStart.x, King.kingHPBarEnd.y - King.kingHPBarStart.y);
		GUI.DrawTexture(new Rect(healthBar.x, healthBar.y, healthBar.width * Mathf.Clamp01((float)king.HitPoints / king.StartHitPoints), healthBar.height), redPixel);
		GUI.Label(healthBar, Mathf.Clamp(king.HitPoints, 0, king.StartHitPoints) + "/" + king.StartHitPoints, kingHealthStyle);
		if (GameObject.Find("MoraleBar").GetComponent<Renderer>().enabled)
		{
			float height = (moralebarBottom.y - moralebarTop.y) * moralebarPoints / moraleBarMax;
			GUI.DrawTexture(new Rect(moralebarTop.x, moralebarBottom.y - height, moralebarBottom.x - moralebarTop.x, height), redPixel);
		}
		switch (bonusType)
		{
		case BonusType.Speed:
			GUI.Label(new Rect(speedPos.x, speedPos.y, orbRect.width, orbRect.height), Language.BONUSSPEED, bonusLabelStyle);
			break;
		case BonusType.Damage:
			GUI.Label(new Rect(damagePos.x, damagePos.y, orbRect.width, orbRect.height), Language.BONUSDAMAGE, bonusLabelStyle);
			break;
		case BonusType.Range:
			GUI.Label(new Rect(rangePos.x, rangePos.y, orbRect.width, orbRect.height), Language.BONUSRANGE, bonusLabelStyle);
			break;
		}
	}

	/// <summary>
	/// The three buttons at the rects Update tests.
	/// </summary>
	private void DrawPauseMenu()
	{
		GUI.DrawTexture(new Rect(0.35f * Screen.width, 0.2f * Screen.height, 0.5f * Screen.width, 0.55f * Screen.height), pauseMenuTexture);
		GUI.Button(new Rect(0.40f * Screen.width, 0.26f * Screen.height, 0.40f * Screen.width, 0.12f * Screen.height), Language.RESTART);
		GUI.Button(new Rect(0.40f * Screen.width, 0.40f * Screen.height, 0.40f * Screen.width, 0.12f * Screen.height), Language.QUIT);
		GUI.Button(new Rect(0.40f * Screen.width, 0.54f * Screen.height, 0.40f * Screen.width, 0.13f * Screen.height), Language.RESUME);
	}

	/// <summary>
	/// What the level brought, and the buttons at the rects Update tests: restart only after a defeat,
	/// free orbs and the featured app only while Tapjoy is active.
	/// </summary>
	private void DrawResultScreen()
	{
		if (defeated)
		{
			GUI.Label(new Rect(0.3f * Screen.width, 0.2f * Screen.height, 0.4f * Screen.width, 0.1f * Screen.height), Language.GAMEOVER, victoryLabelStyle);
		}
		string[] labels = { Language.ORBSFOUND, Language.BONUSORBS, Language.ENEMIES_DESTR, Language.TIME };
		string[] results = { tempBlueOrbs.ToString(), game.WaveBonus.ToString(), enemiesDestroyed.ToString(), (int)levelTime / 60 + ":" + ((int)levelTime % 60).ToString("00") };
		for (int i = 0; i < labels.Length; i++)
		{
			GUI.Label(new Rect(0.3f * Screen.width, (0.35f + 0.1f * i) * Screen.height, 0.3f * Screen.width, 0.1f * Screen.height), labels[i], victoryLabelStyle);
			GUI.Label(new Rect(0.6f * Screen.width, (0.35f + 0.1f * i) * Screen.height, 0.1f * Screen.width, 0.1f * Screen.height), results[i], victoryResultStyle);
		}
		if (Game.TAPJOY_IS_ACTIVE)
		{
			GUI.Button(getFreeOrbsBtnRect, Language.GETMOREORBS);
			GUI.Button(featuredAppBtnRect, Language.CCDESC);
		}
		GUI.Button(shopBtnRect, Language.SHOPBTN);
		if (defeated)
		{
			GUI.Button(restartBtnRect, Language.RESTART);
		}
		GUI.Button(continueBtnRect, Language.TAPCONTINUE);
	}
}
