// The example: starts the game's scripts as the engine would and prints what the screens show, from the
// main menu through a quick match to its summary. Input is what a user gives: the arrow keys, key X and
// the on-screen pass button.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Seconds of game time per simulated frame; Seconds divides by it, so 0.1 s runs 5 frames, 0.4
	/// s runs 20 and 1 s runs 50.
	/// </summary>
	const float Frame = 0.02f;

	/// <summary>
	/// Returns the first component of type T on an active object, or null when there is none:
	/// FindObjectOfType skips inactive objects, and the as-cast turns a missing result into null.
	/// </summary>
	static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
	}

	static void Seconds(float seconds)
	{
		// Rounding instead of truncating means a quotient that float error leaves just below a
		// whole number still counts as that number of frames.
		EngineHost.RunFrames((int)Math.Round(seconds / Frame), Frame);
	}

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevelAsync("MainMenuScene");
		// Five frames run after each scene load or screen-changing button before the next Find, so
		// the new screen's objects are in place to be found.
		Seconds(0.1f);

		MainMenuListener menu = Find<MainMenuListener>();
		Console.WriteLine("== Main menu ==");
		// The first active TextMesh found is read as the title.
		Console.WriteLine("title: " + Find<TextMesh>().text);
		Console.WriteLine("coins: " + menu.coinsLabel.text + ", player: '" + menu.playerName.text + "', flag: '" + menu.flag.spriteName + "'");
		Console.WriteLine("menu music playing: " + SoundEffectManager.instance.menuMusicSource.isPlaying);

		menu.quickStartButtonClicked();
		Seconds(0.1f);
		SelectEnemyPlayerScript versus = Find<SelectEnemyPlayerScript>();
		Console.WriteLine("== Versus screen (quick match) ==");
		Console.WriteLine("opponent: " + versus.team2Name.text + ", rank " + versus.RankLabel.text + ", attack " + versus.powerVal.text + ", defence " + versus.defenseVal.text);
		SetupMyPlayerValues panel = Find<SetupMyPlayerValues>();
		Console.WriteLine("your player: speed " + panel.PlayerStaminaVal.text + ", attack " + panel.PlayerStrengthVal.text + ", kick " + panel.PlayerKickVal.text);
		// The opponent fields are printed again after buttonUpClicked so the two choices can be
		// compared.
		versus.buttonUpClicked();
		Console.WriteLine("next opponent: " + versus.team2Name.text + ", rank " + versus.RankLabel.text + ", attack " + versus.powerVal.text + ", defence " + versus.defenseVal.text);
		versus.decreaseTime();
		versus.decreaseTime();
		Console.WriteLine("match length: " + versus.timeLabel.text + " minute(s) a half");
		versus.startMatchButtonClicked();
		Seconds(0.1f);

		Console.WriteLine("== Match: " + Application.loadedLevelName + " ==");
		// Ball and HUD are looked up once here and read again after each break and in the second
		// half.
		Ball ball = Find<Ball>();
		HUDMenu hud = Find<HUDMenu>();
		Console.WriteLine("HUD: " + hud.playerNameLabel.text + " (" + hud.userFlag.spriteName + ") v " + hud.enemyNameLabel.text + ", half " + hud.roundNumberHUDLabel.text + ", " + hud.RoundTime.text + " s left");
		Console.WriteLine("kick-off: " + ball.owner.name + " holds the ball");
		// One second of play comes before the pass, and the pass button is then held for five
		// frames.
		Seconds(1);
		PressPassButton();
		Seconds(2);
		// ball.owner goes through the engine's bool conversion, so a missing or destroyed owner
		// prints nobody instead of failing on .name.
		Console.WriteLine("after the kick-off pass: passes " + GameStatsScript.ownTeamPasses + ", ball with " + (ball.owner ? ball.owner.name : "nobody") + ", steering " + ball.inputPlayer.name);

		// X is held for 20 frames (0.4 / 0.02) and then let go, and two seconds follow for the
		// result to play out.
		EngineHost.Press(KeyCode.X);
		Seconds(0.4f);
		EngineHost.Release(KeyCode.X);
		Seconds(2);
		Console.WriteLine("after holding X and letting go: attacks " + GameStatsScript.ownTeamAttacks + ", goals " + GameStatsScript.ownTeamGoals + " - " + GameStatsScript.otherTeamGoals);
		// F1 shows the clock to one decimal, e.g. 0.4567 as 0.5.
		Console.WriteLine("HUD: " + hud.RoundTime.text + " s left, clock at minute " + CoreGame.gameTime.ToString("F1"));

		// Returns at the first check that finds the summary screen, which can be up to a second
		// after the half ended.
		RoundUpMenuListener roundUp = PlayUntilBreak();
		Console.WriteLine("== " + roundUp.currentRoundLabel.text + " ==");
		PrintStats(roundUp);
		Console.WriteLine("HUD shown: " + hud.gameObject.activeSelf + ", menu music playing: " + SoundEffectManager.instance.menuMusicSource.isPlaying);
		roundUp.continueButtonClicked();
		Seconds(0.1f);
		Console.WriteLine("second half: HUD shown " + hud.gameObject.activeSelf + ", half " + hud.roundNumberHUDLabel.text + ", " + hud.RoundTime.text + " s left, kick-off by " + ball.owner.name);

		roundUp = PlayUntilBreak();
		Console.WriteLine("== " + roundUp.currentRoundLabel.text + " ==");
		PrintStats(roundUp);
		Console.WriteLine("matches played: " + GameConstants.totalNumberOfMatchesPlayed() + ", won: " + GameConstants.totalNumberOfMatchesWon());
		roundUp.continueButtonClicked();
		Seconds(0.1f);
		// Find gives null once the summary is gone or inactive, so this prints True when closing
		// it worked.
		Console.WriteLine("summary closed: " + (Find<RoundUpMenuListener>() == null));
		// Error lines are kept in EngineHost.Log and written to standard error only at the end,
		// apart from the screens printed above.
		foreach (string line in EngineHost.Log) if (line.StartsWith("ERROR")) Console.Error.WriteLine(line);
	}

	/// <summary>Plays on, running up the pitch and passing now and then, until the half ends.</summary>
	static RoundUpMenuListener PlayUntilBreak()
	{
		// Each pass of the loop plays one second with the up arrow held, so the summary is noticed
		// up to a second late; passes 0, 6, 12 and so on press pass first, which adds five frames
		// to them.
		for (int second = 0; Find<RoundUpMenuListener>() == null; second++)
		{
			if (second % 6 == 0) PressPassButton();
			EngineHost.Press(KeyCode.UpArrow);
			Seconds(1);
			EngineHost.Release(KeyCode.UpArrow);
		}
		// Looked up again, this is the same summary that ended the loop.
		return Find<RoundUpMenuListener>();
	}

	/// <summary>The on-screen pass button: pressed, then let go.</summary>
	static void PressPassButton()
	{
		// The Ball is looked up afresh on both steps rather than kept, and the flag stays true for
		// five frames, so the scripts that poll it see a press and then a release.
		Find<Ball>().pressiPhonePassButton = true;
		Seconds(0.1f);
		Find<Ball>().pressiPhonePassButton = false;
	}

	/// <summary>
	/// Prints the own team first and then the other team, whose labels start with o.
	/// </summary>
	static void PrintStats(RoundUpMenuListener r)
	{
		Console.WriteLine(r.ownTeamLabel.text + " v " + r.otherTeamLabel.text);
		Console.WriteLine("goals   " + r.totalGoals.text + " - " + r.oTotalGoals.text);
		Console.WriteLine("passes  " + r.totalPass.text + " - " + r.oTotalPass.text);
		Console.WriteLine("attacks " + r.totalAttacks.text + " - " + r.oTotalAttacks.text);
	}
}
