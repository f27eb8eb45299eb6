/*
 * Drives the example match through the game's own scripts. MatchTest loads the main menu scene,
 * steps frames with EngineHost and goes through the versus screen to the match. It keeps the
 * match's Ball, and its helpers press the pass button, kick off, move the ball and turn seconds
 * into frames. MatchPlayTests and HalfTimeAndSummaryTests build on that path and check player
 * states, the GameStatsScript counters, CoreGame.gameTime and the round-up menu that ends each
 * half. HudTests and MatchCameraTests build only a HUD or a camera around hand-made objects, so
 * they never load the match scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The example's match scene: four a side, the user's team attacking the goal at +z.</summary>
public abstract class MatchTest : GameTest
{
	/// <summary>
	/// Set only by LoadMatch, so PressPass, KickOff's later steps and PutBall need a loaded match
	/// first.
	/// </summary>
	protected Ball ball;
	/// <summary>The user's way from the main menu to the versus screen: a quick match unless a test says otherwise.</summary>
	protected System.Action<MainMenuListener> toVersusScreen = menu => menu.quickStartButtonClicked();

	/// <summary>A match started from the main menu, against the versus screen's opponent.</summary>
	protected void LoadMatch()
	{
		// The scene load is asynchronous, so two frames run before the main menu is looked up.
		Application.LoadLevelAsync("MainMenuScene");
		EngineHost.RunFrames(2);
		// Because toVersusScreen is a field, a test can swap it before LoadMatch. The knockout
		// test does this to reach the versus screen through the tournament menus instead of a
		// quick match.
		toVersusScreen(Find<MainMenuListener>());
		EngineHost.RunFrames(1);
		Find<SelectEnemyPlayerScript>().startMatchButtonClicked();
		// Two frames let the match scene load and its scripts start, so the Find<Ball> that
		// follows sees the match ball.
		EngineHost.RunFrames(2);
		ball = Find<Ball>();
	}

	/// <summary>
	/// Each frame counts as 0.02 s, and the frame count is rounded. Seconds(0.7f) runs 35 frames,
	/// Seconds(3.1f) runs 155, and 0.005 s runs none.
	/// </summary>
	protected static void Seconds(float seconds) { EngineHost.RunFrames((int)System.Math.Round(seconds / 0.02f)); }

	/// <summary>
	/// Reads the state through Player.GetState, so assertions compare against the game's own
	/// Player.Player_State values.
	/// </summary>
	protected static Player.Player_State State(GameObject g) { return g.GetComponent<Player>().GetState(); }

	/// <summary>
	/// The tags are spelled as the game spells them: PlayerTeam1 is the user's side and OponentTeam
	/// is the other.
	/// </summary>
	protected static GameObject[] Team(string tag) { return GameObject.FindGameObjectsWithTag(tag); }

	/// <summary>The on-screen pass button, pressed and let go.</summary>
	protected void PressPass()
	{
		// The flag stays set for five frames and is then cleared, so the game sees a press
		// followed by a release.
		ball.pressiPhonePassButton = true;
		EngineHost.RunFrames(5);
		ball.pressiPhonePassButton = false;
	}

	/// <summary>Kicks off once the players can take the ball, and lets the pass arrive.</summary>
	protected void KickOff()
	{
		LoadMatch();
		// The one-second wait comes before the pass. The first test shows the clock is still at 0
		// after it.
		Seconds(1);
		PressPass();
		// Two seconds let the pass reach a teammate. After that, ball.owner and ball.inputPlayer
		// are the receiver.
		Seconds(2);
	}

	protected void PutBall(Vector3 position)
	{
		// Clearing the owner and velocity first leaves a free, still ball at the new spot. The
		// single frame that follows then judges only its position, as a goal, as out, or as over
		// the bar.
		ball.owner = null;
		ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		ball.transform.position = position;
		EngineHost.RunFrames(1);
	}
}

/// <summary>
/// Plays parts of a quick match from the kick-off on and checks control, shots, tackles, goals,
/// balls out of play and the clock.
/// </summary>
public class MatchPlayTests : MatchTest
{
	[Fact]
	public void TheKickOffWaitsForThePassThenThePassIsCountedAndReceived()
	{
		LoadMatch();
		GameObject kicker = ball.owner;
		// In a quick match the user's side kicks off, and every opponent waits in
		// PREPARE_TO_KICK_OFF until the pass is made.
		Assert.Equal("PlayerTeam1", kicker.tag);
		Assert.Equal(Player.Player_State.KICK_OFFER, State(kicker));
		Assert.All(Team("OponentTeam"), g => Assert.Equal(Player.Player_State.PREPARE_TO_KICK_OFF, State(g)));
		Seconds(1);
		// The clock stays at 0 for as long as the kicker holds the ball.
		Assert.Equal(0, CoreGame.gameTime);
		PressPass();
		Seconds(2);
		// The kick-off pass counts once and ends with a teammate of the kicker. User control moves
		// to that receiver.
		Assert.Equal(1, GameStatsScript.ownTeamPasses);
		Assert.Equal("PlayerTeam1", ball.owner.tag);
		Assert.NotEqual(kicker, ball.owner);
		Assert.Equal(ball.owner, ball.inputPlayer);
		Assert.Equal(Player.Player_State.CONTROLLING, State(ball.owner));
		Assert.True(CoreGame.gameTime > 0);
		Assert.True(SoundEffectManager.instance.matchMusicSource.isPlaying);
		AssertNoScriptErrors();
	}

	[Fact]
	public void TheArrowKeysMoveTheControlledPlayerWithTheBall()
	{
		KickOff();
		GameObject me = ball.inputPlayer;
		Vector3 start = me.transform.position;
		EngineHost.Press(KeyCode.RightArrow);
		Seconds(0.6f);
		// 0.6 s of right arrow carries the player more than half a unit along +x, and he keeps the
		// ball within one unit.
		Assert.True(me.transform.position.x > start.x + 0.5f);
		Assert.Equal(me, ball.owner);
		Assert.True((ball.transform.position - me.transform.position).magnitude < 1);
	}

	[Fact]
	public void AHeldShotFollowsItsBarAndCountsOneAttack()
	{
		// The saved Kick value is set before KickOff so that the match is loaded with it.
		PlayerPrefs.SetFloat("Kick", 90);
		KickOff();
		// X is held for 0.7 s and then released. The ball's speed is read 0.2 s after the release.
		EngineHost.Press(KeyCode.X);
		Seconds(0.7f);
		EngineHost.Release(KeyCode.X);
		Seconds(0.2f);
		// Only x and z are compared, so any lift on the shot does not count. The assertion rounds
		// both values to whole numbers, so any flat speed that rounds to 32 passes.
		Vector3 v = ball.GetComponent<Rigidbody>().velocity;
		// a full bar, 72, with a kick of 90 gives 72 * 9 / 20
		Assert.Equal(32.4f, new Vector3(v.x, 0, v.z).magnitude, 0);
		Assert.True(SoundEffectManager.instance.kickSource.isPlaying);
		Seconds(1);
		// One second after the shot it has been counted as a single attack.
		Assert.Equal(1, GameStatsScript.ownTeamAttacks);
	}

	[Fact]
	public void TheNearestOpponentChasesTheHolderAndTackles()
	{
		KickOff();
		// The chaser is the opponent nearest the ball after kick-off. He alone is in STOLE_BALL,
		// and the rest are in MOVE_AUTOMATIC.
		GameObject chaser = Team("OponentTeam").OrderBy(g => (g.transform.position - ball.transform.position).magnitude).First();
		Assert.Equal(Player.Player_State.STOLE_BALL, State(chaser));
		Assert.All(Team("OponentTeam").Where(g => g != chaser), g => Assert.Equal(Player.Player_State.MOVE_AUTOMATIC, State(g)));
		// the user runs at the chaser, who stands between him and the goal
		EngineHost.Press(KeyCode.UpArrow);
		bool tackled = false;
		// The loop runs at most 500 frames, about ten seconds at 0.02 s a frame. It stops at the
		// first frame in which any opponent is in TACKLE.
		for (int i = 0; i < 500 && !tackled; i++)
		{
			EngineHost.RunFrames(1);
			tackled = Team("OponentTeam").Any(g => State(g) == Player.Player_State.TACKLE);
		}
		Assert.True(tackled);
	}

	[Fact]
	public void AGoalIsCountedAndTheConcedingSideKicksOff()
	{
		KickOff();
		// This spot, at ground height and z 30.5, is scored as the user's goal within PutBall's
		// single frame. The user's players then wait to celebrate and the opponents are sad.
		PutBall(new Vector3(1, 0.11f, 30.5f));
		Assert.Equal(1, GameStatsScript.ownTeamGoals);
		Assert.All(Team("PlayerTeam1"), g => Assert.Equal(Player.Player_State.CELEBRATION_WAITING, State(g)));
		Assert.All(Team("OponentTeam"), g => Assert.Equal(Player.Player_State.SAD, State(g)));
		// The clock is read here and must not move during the 3.1 s that follow. After that, the
		// conceding opponents hold the ball in KICK_OFFER.
		float clock = CoreGame.gameTime;
		Seconds(3.1f);
		Assert.Equal(clock, CoreGame.gameTime);
		Assert.Equal("OponentTeam", ball.owner.tag);
		Assert.Equal(Player.Player_State.KICK_OFFER, State(ball.owner));
		// In 3.5 s more the opponents take their own kick-off pass. It counts as their one pass
		// and restarts the clock.
		Seconds(3.5f);
		Assert.Equal(1, GameStatsScript.otherTeamPasses);
		Assert.True(CoreGame.gameTime > clock);
		// after a second goal the opponents wait again before they kick off
		PutBall(new Vector3(1, 0.11f, 30.5f));
		Seconds(3.5f);
		// The pass count stays at 1 because the second kick-off has not been taken in the same 3.5
		// s.
		Assert.Equal(1, GameStatsScript.otherTeamPasses);
		Assert.Equal(Player.Player_State.KICK_OFFER, State(ball.owner));
	}

	[Fact]
	public void ABallOffThePitchGoesToTheSideThatDidNotTouchItLast()
	{
		KickOff();
		// The current holder, a user player, is marked as the last to touch the ball. The ball out
		// at x 25 therefore goes to an opponent, who stands between x 18 and 19.5 in
		// OPONENT_ATTACK.
		Find<CoreGame>().lastTouched = ball.owner;
		PutBall(new Vector3(25, 0.11f, 5));
		Assert.Equal("OponentTeam", ball.owner.tag);
		Assert.Equal(Player.Player_State.OPONENT_ATTACK, State(ball.owner));
		Assert.InRange(ball.owner.transform.position.x, 18, 19.5f);
		Find<CoreGame>().lastTouched = ball.owner;
		// Now an opponent touched the ball last, so a ball out past the -z end goes to the user's
		// side and under user control.
		PutBall(new Vector3(-5, 0.11f, -31));
		Assert.Equal("PlayerTeam1", ball.owner.tag);
		Assert.Equal(ball.owner, ball.inputPlayer);
		// over the bar
		Find<CoreGame>().lastTouched = ball.owner;
		// At height 3 the ball is out rather than a goal: it goes to the opponents and neither
		// side's goal count changes.
		PutBall(new Vector3(1, 3, 30.5f));
		Assert.Equal("OponentTeam", ball.owner.tag);
		Assert.Equal(0, GameStatsScript.ownTeamGoals + GameStatsScript.otherTeamGoals);
	}

	[Fact]
	public void TheClockRunsAHalfInTheTimeFactorsMinutes()
	{
		// Factor 1 is the shortest match length. It is set before KickOff so the match loads with
		// it.
		ControllerScript.setGamePlayTimeFactor(1);
		KickOff();
		float start = CoreGame.gameTime;
		Seconds(2);
		// a factor of 1 plays 45 minutes in 60 seconds
		Assert.InRange(CoreGame.gameTime - start, 1.49f, 1.51f);
		// currentSecond is the real time left in the half, rounded up. At minute 1.5, for example,
		// it is ceil(43.5 * 60 / 45) = 58.
		Assert.Equal(Mathf.CeilToInt((45 - CoreGame.gameTime) * 60 / 45), LevelManager.instance.currentSecond);
		// At factor 1 the last minute takes 60 / 45 ≈ 1.33 s. The round-up menu is therefore still
		// absent after 1.2 s and present after 1.4 s, with the clock stopped at exactly 45.
		CoreGame.gameTime = 44;
		Seconds(1.2f);
		Assert.Null(Find<RoundUpMenuListener>());
		Seconds(0.2f);
		Assert.Equal(45, CoreGame.gameTime);
		Assert.NotNull(Find<RoundUpMenuListener>());
	}
}

/// <summary>
/// Ends halves by moving the clock near the end and checks the round-up menu, the saved match
/// results and the ads.
/// </summary>
public class HalfTimeAndSummaryTests : MatchTest
{
	/// <summary>
	/// Kept from before half time, because during the break no object tagged HUD is found, yet this
	/// same HUD must be active again afterwards.
	/// </summary>
	HUDMenu hud;

	RoundUpMenuListener EndHalf(float minute)
	{
		// The clock is set a thousandth of a minute short of the mark, so the game itself crosses
		// it within the two frames and opens the round-up menu. This needs a loaded match.
		CoreGame.gameTime = minute - 0.001f;
		EngineHost.RunFrames(2);
		return Find<RoundUpMenuListener>();
	}

	[Fact]
	public void HalfTimeShowsTheStatisticsAndContinuesWithTheOpponentsKickOff()
	{
		KickOff();
		hud = Find<HUDMenu>();
		RoundUpMenuListener halfTime = EndHalf(45);
		// The half-time menu shows the user's one kick-off pass and England, the quick match's
		// first opponent.
		Assert.Equal("Half Time", halfTime.currentRoundLabel.text);
		Assert.Equal("1", halfTime.totalPass.text);
		Assert.Equal("England", halfTime.otherTeamLabel.text);
		Assert.Null(GameObject.FindGameObjectWithTag("HUD"));
		Assert.True(SoundEffectManager.instance.menuMusicSource.isPlaying);
		Assert.False(SoundEffectManager.instance.matchMusicSource.isPlaying);
		// The break shows one interstitial. WithAdsOffNoInterstitialShows checks that none shows
		// once ads are turned off.
		Assert.Equal(1, GoogleMobileAds.Api.InterstitialAd.timesShown);
		Assert.Equal(LevelManager.GameCameraState.ROUND_BREAK, LevelManager.cameraState);
		halfTime.continueButtonClicked();
		EngineHost.RunFrames(1);
		Assert.True(hud.gameObject.activeSelf);
		Assert.True(SoundEffectManager.instance.matchMusicSource.isPlaying);
		// Continuing starts round 2 of 3 and gives the kick-off to the opponents.
		Assert.Equal("2 / 3", hud.roundNumberHUDLabel.text);
		Assert.Equal("OponentTeam", ball.owner.tag);
		Assert.Null(Find<RoundUpMenuListener>());
		AssertNoScriptErrors();
	}

	RoundUpMenuListener FullTime(int ownGoals, int otherGoals)
	{
		// Plays to half time, continues, and runs four seconds of the second half. The score is
		// then written straight into GameStatsScript before minute 90, so the summary and the
		// saved results use those goals.
		KickOff();
		EndHalf(45).continueButtonClicked();
		Seconds(4);
		GameStatsScript.ownTeamGoals = ownGoals;
		GameStatsScript.otherTeamGoals = otherGoals;
		return EndHalf(90);
	}

	[Fact]
	public void FullTimeRecordsTheMatchAndOpensTheModesEndMenuWithTheRatingAfterTwoWins()
	{
		// With one win already saved, this win is the second, and that is when the rating dialog
		// opens.
		PlayerPrefs.SetInt("MatchesWon", 1);
		RoundUpMenuListener summary = FullTime(2, 1);
		Assert.Equal("Summary", summary.currentRoundLabel.text);
		Assert.Equal("2", summary.totalGoals.text);
		// The match is saved as played and won. The summary shows a second interstitial after the
		// one at half time.
		Assert.Equal(1, GameConstants.totalNumberOfMatchesPlayed());
		Assert.Equal(2, GameConstants.totalNumberOfMatchesWon());
		Assert.Equal(2, GoogleMobileAds.Api.InterstitialAd.timesShown);
		summary.continueButtonClicked();
		EngineHost.RunFrames(1);
		Assert.True(Opened("SubMenus/QuickMatchEndMenuManager"));
		Assert.True(Opened("SubMenus/RateUsDialog"));
		Assert.Null(Find<RoundUpMenuListener>());
	}

	[Fact]
	public void ADrawIsPlayedButNotWonAndAsksNoRating()
	{
		// With the same saved win, a 1-1 draw raises the played count but not the won count, and
		// no rating dialog opens.
		PlayerPrefs.SetInt("MatchesWon", 1);
		FullTime(1, 1).continueButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal(1, GameConstants.totalNumberOfMatchesPlayed());
		Assert.Equal(1, GameConstants.totalNumberOfMatchesWon());
		Assert.False(Opened("SubMenus/RateUsDialog"));
	}

	[Theory]
	[InlineData(3, 0, 1, 3)]
	[InlineData(0, 1, 0, 2)]
	public void AKnockoutMatchMovesTheTournamentOnOnlyOnAWin(int ownGoals, int otherGoals, int winner, int nextMatch)
	{
		// The tournament is at match 2 and already unlocked, so the route below reaches the versus
		// screen without a fee dialog.
		PlayerPrefs.SetInt("SuddenDeathMatchNumber", 2);
		GameConstants.koUnlock(1);
		toVersusScreen = menu =>
		{
			menu.tournamentButtonClicked();
			EngineHost.RunFrames(1);
			Find<CareerMenuListener>().KnockOutButtonClicked();
			EngineHost.RunFrames(1);
			Find<SuddenDeathTournamentScript>().nextButtonClicked();
		};
		FullTime(ownGoals, otherGoals).continueButtonClicked();
		EngineHost.RunFrames(1);
		// For 3-0, the saved winner flag is 1 and the tournament moves to match 3. For 0-1, the
		// flag is 0 and match 2 stays. Both results open the knockout end menu.
		Assert.Equal(winner, PlayerPrefs.GetInt("isSuddenMatchWinner"));
		Assert.Equal(nextMatch, PlayerPrefs.GetInt("SuddenDeathMatchNumber", 2));
		Assert.True(Opened("SubMenus/KOMatchEndMenuManager"));
	}

	[Fact]
	public void WithAdsOffNoInterstitialShows()
	{
		// Ads are turned off before the match loads, so the half-time break shows no interstitial.
		GameConstants.turnOffAds();
		KickOff();
		EndHalf(45);
		Assert.Equal(0, GoogleMobileAds.Api.InterstitialAd.timesShown);
	}
}

/// <summary>
/// Builds only a LevelManager and the HUD, with no match scene, and checks labels, bars, the energy
/// and stamina panels, and the clock.
/// </summary>
public class HudTests : GameTest
{
	HUDMenu OpenHud()
	{
		// Team 3 is the opponent, BRA is the user's flag and a name is saved. One frame then lets
		// the HUD fill its labels.
		ControllerScript.team2 = 3;
		ControllerScript.team1Name = "BRA";
		PlayerPrefs.SetString("playerName", "Ana");
		new GameObject("LevelManager").AddComponent<LevelManager>();
		HUDMenu hud = Scenes.Hud();
		EngineHost.RunFrames(1);
		return hud;
	}

	[Fact]
	public void ShowsNamesFlagsHalfSecondsAndFullBars()
	{
		HUDMenu hud = OpenHud();
		Assert.Equal("Spain", hud.enemyNameLabel.text);
		Assert.Equal("ESP", hud.enemyFlag.spriteName);
		Assert.Equal("BRA", hud.userFlag.spriteName);
		Assert.Equal("Ana", hud.playerNameLabel.text);
		Assert.Equal("1 / 3", hud.roundNumberHUDLabel.text);
		// 180 s is the default length factor of 3 times 60 s a half.
		Assert.Equal("180", hud.RoundTime.text);
		Assert.Equal(1, hud.playerLifeBar.value);
		Assert.Equal(1, hud.enemySBar.value);
		// In sudden death the round label shows only the round number, with no total.
		GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
		EngineHost.RunFrames(1);
		Assert.Equal("1", hud.roundNumberHUDLabel.text);
	}

	[Fact]
	public void LowEnergyOpensItsPanelAndAPurchaseTopsUpTheBarOnce()
	{
		HUDMenu hud = OpenHud();
		// Life at 20 makes the energy button pulse through its TweenColor.
		GameConstants.playerLife = 20;
		EngineHost.RunFrames(1);
		Assert.True(hud.energyGainBtn.GetComponent<TweenColor>().enabled);
		// Opening the energy panel pauses the game with timeScale 0, shows the coin total (500 on
		// a fresh state) and hides the stamina button.
		hud.energyGainButtonClicked();
		Assert.Equal(0, Time.timeScale);
		Assert.True(hud.totalCoinsWidget.activeSelf);
		Assert.False(hud.staminaGainBtn.activeSelf);
		Assert.Equal("500", hud.totalCoinsLabel.text);
		// The purchase takes 100 coins (500 to 400) and resumes time. Two frames later, life is 40
		// and the bar shows 40 / 100 = 0.4.
		hud.energyBuyButton();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(400, GameConstants.getCoins());
		EngineHost.RunFrames(2);
		Assert.Equal(40, GameConstants.playerLife);
		Assert.Equal(0.4f, hud.playerLifeBar.value, 4);
		Assert.True(hud.staminaGainBtn.activeSelf);
	}

	[Fact]
	public void TooFewCoinsForStaminaKeepsThePanelOpenUntilContinue()
	{
		HUDMenu hud = OpenHud();
		// With stamina 30 and only 10 coins, the purchase fails. The dialog reports 10 coins
		// short, time stays paused and stamina stays the same until continueButton resumes time
		// and hides the continue widget.
		GameConstants.playerStamina = 30;
		GameConstants.updateCoins(10);
		hud.staminaGainButtonClicked();
		hud.staminaBuyButton();
		EngineHost.RunFrames(1);
		Assert.Equal("10", Find<InsufficientAmountDialogListener>().neededCoinsLabel.text);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(30, GameConstants.playerStamina);
		hud.continueButton();
		Assert.Equal(1, Time.timeScale);
		Assert.False(hud.continueButtonWidget.activeSelf);
	}

	[Fact]
	public void TheLastSecondsPulseTheClockAndTimesUpShowsItsLabel()
	{
		ControllerScript.setGamePlayTimeFactor(1);
		HUDMenu hud = OpenHud();
		// At factor 1, minute 44.9 leaves 0.1 * 60 / 45 ≈ 0.13 s, which rounds up to "1". In the
		// final seconds the clock pulses through its TweenScale.
		CoreGame.gameTime = 44.9f;
		EngineHost.RunFrames(1);
		Assert.Equal("1", hud.RoundTime.text);
		Assert.True(hud.RoundTime.GetComponent<TweenScale>().enabled);
		// At minute 45 the time-up label shows and the camera goes to ROUND_BREAK. After 40
		// frames, 0.8 s, the label has hidden again.
		CoreGame.gameTime = 45;
		EngineHost.RunFrames(1);
		Assert.True(hud.roundUpLabel.activeSelf);
		Assert.Equal(LevelManager.GameCameraState.ROUND_BREAK, LevelManager.cameraState);
		EngineHost.RunFrames(40);
		Assert.False(hud.roundUpLabel.activeSelf);
	}
}

/// <summary>
/// Drives CameraScript alone through LevelManager.cameraState, using hand-placed ball, enemy and
/// own-player transforms.
/// </summary>
public class MatchCameraTests : GameTest
{
	CameraScript camera;
	Transform target, enemy, own;

	public MatchCameraTests()
	{
		// The ball target sits at the origin, the enemy focus at (10,0,10) and the user's player
		// at (-10,0,-10). The camera starts at (0,5,-10), 10 units behind the ball on z. The enemy
		// is linked only through its EnemyCameraFocus tag.
		target = new GameObject("Ball").transform;
		enemy = new GameObject("Enemy") { tag = "EnemyCameraFocus" }.transform;
		enemy.position = new Vector3(10, 0, 10);
		own = new GameObject("Own").transform;
		own.position = new Vector3(-10, 0, -10);
		camera = new GameObject("Main Camera").AddComponent<CameraScript>();
		camera.transform.position = new Vector3(0, 5, -10);
		camera.target = target;
		camera.ownPlayer = own;
	}

	float HorizontalDistanceTo(Transform t)
	{
		// Only the ground-plane distance is measured, so the camera's height does not count.
		Vector3 d = camera.transform.position - t.position;
		return new Vector3(d.x, 0, d.z).magnitude;
	}

	[Fact]
	public void EachStateFollowsItsPlayer()
	{
		// PLAYING becomes OWN_FOCUS after one frame, and the camera does not move on that frame.
		LevelManager.cameraState = LevelManager.GameCameraState.PLAYING;
		EngineHost.RunFrames(1);
		Assert.Equal(LevelManager.GameCameraState.OWN_FOCUS, LevelManager.cameraState);
		Assert.Equal(new Vector3(0, 5, -10), camera.transform.position);
		// After 100 frames the camera keeps 10 units from the ball on the ground plane and looks
		// straight at it.
		EngineHost.RunFrames(100);
		Assert.Equal(10, HorizontalDistanceTo(target), 1);
		Assert.True(Vector3.Angle(camera.transform.forward, target.position - camera.transform.position) < 1);
		LevelManager.cameraState = LevelManager.GameCameraState.ENEMY_FOCUS;
		EngineHost.RunFrames(1);
		// ENEMY_FOCUS brings the camera to about 4 units from the enemy within one frame.
		Assert.Equal(4, HorizontalDistanceTo(enemy), 1);
		LevelManager.cameraState = LevelManager.GameCameraState.ROUND_BREAK;
		// ROUND_BREAK first brings the camera to about 9.42 units from the enemy. 200 frames later
		// it is the same distance from the user's player.
		EngineHost.RunFrames(200);
		Assert.Equal(9.42f, HorizontalDistanceTo(enemy), 1);
		EngineHost.RunFrames(200);
		Assert.Equal(9.42f, HorizontalDistanceTo(own), 1);
	}

	[Theory]
	[InlineData(LevelManager.GameCameraState.OWN_DEATH, LevelManager.GameCameraState.ENEMY_FOCUS)]
	[InlineData(LevelManager.GameCameraState.ENEMY_DEATH, LevelManager.GameCameraState.OWN_FOCUS)]
	public void TheEndStatesSlowTimeDownThenHandOverAtNormalSpeed(LevelManager.GameCameraState end, LevelManager.GameCameraState next)
	{
		// Each end state slows time to between 0.1 and 0.5 during the first 100 frames. By 300
		// frames, time is back at 1 and the camera state has moved to the one named in the test
		// data.
		LevelManager.cameraState = end;
		EngineHost.RunFrames(100);
		Assert.InRange(Time.timeScale, 0.1f, 0.5f);
		Assert.Equal(end, LevelManager.cameraState);
		EngineHost.RunFrames(200);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(next, LevelManager.cameraState);
	}
}
