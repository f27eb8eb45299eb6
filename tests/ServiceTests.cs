/*
 * Tests for the services around the game: localization, stored settings and progress, leaderboard
 * submission, ads, the opponent model and self-destroying objects. Most tests change static state
 * in ControllerScript, GameConstants or AdConstants, call one entry point, and read the result
 * back through the same API or through PlayerPrefs. Scene loads and component start-up only take
 * effect after EngineHost.RunFrames, so each assert follows the frames it depends on. The engine
 * host also records log lines, opened URLs and ad displays for the tests to check.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class LocalizationTests : GameTest
{
	UILabel label;
	TextMesh mesh;

	/// <summary>A label keyed "BEL", a text mesh keyed "title", and the menus starting on the device.</summary>
	void StartOn(SystemLanguage device)
	{
		EngineHost.DeviceLanguage = device;
		label = Scenes.Widget<UILabel>(new GameObject("Menu").transform, "team");
		label.GetComponent<UILocalize>().key = "BEL";
		GameObject title = new GameObject("Title");
		// The object is deactivated while LocalizedTextMesh is added, so its wake-up code runs
		// only when the object is activated again, after keyValue is set. Without this it would
		// start with no key, as in the no-key test below.
		title.SetActive(false);
		title.AddComponent<LocalizedTextMesh>().keyValue = "title";
		title.SetActive(true);
		mesh = title.GetComponent<TextMesh>();
		new GameObject("MenuManager").AddComponent<MenuManager>();
		// The frame lets MenuManager start, and the language is then picked from the device
		// language.
		EngineHost.RunFrames(1);
	}

	[Fact]
	public void AFrenchDeviceSelectsFrenchForLabelsAndTextMeshes()
	{
		StartOn(SystemLanguage.French);
		Assert.Equal("FRENCH", Localization.language);
		Assert.Equal(1, GameConstants.loadMyLanguage());
		Assert.Equal("Belgique", label.text);
		Assert.Equal("Match de football", mesh.text);
		// Selecting English later updates the label already on screen, without rebuilding it.
		Localization.LoadAndSelect("ENGLISH");
		Assert.Equal("Belgium", label.text);
	}

	[Fact]
	public void AnItalianDeviceIsMatchedAndFallsBackWhereItHasNoStrings()
	{
		StartOn(SystemLanguage.Italian);
		Assert.Equal("ITALIAN", Localization.language);
		Assert.Equal(7, GameConstants.loadMyLanguage());
		// Italian has no string for "BEL", so the label shows the key itself, while the text mesh
		// falls back to the English title.
		Assert.Equal("BEL", label.text);
		Assert.Equal("Football Match", mesh.text);
	}

	[Fact]
	public void UnknownCodesFallBackToEnglishAndXmlTextIsUnescaped()
	{
		Assert.Equal(LanguageCode.FR, LocalizationSettings.GetLanguageEnum("fr"));
		Assert.Equal(LanguageCode.EN, LocalizationSettings.GetLanguageEnum("xx"));
		// An unknown code returns English and logs an error that names the code in upper case.
		Assert.Contains("ERROR: ERORR: There is no language: [XX]", EngineHost.Log);
		// Worked case: "&amp;lt;" becomes "&lt;" and not "<", so each entity is decoded in a
		// single pass.
		Assert.Equal("&lt;", "&amp;lt;".UnescapeXML());
		Assert.Equal("\"a' <b>", "&quot;a&apos; &lt;b&gt;".UnescapeXML());
		Assert.Equal("Arrows to run, X to shoot & the button to pass", Language.Get("hint"));
		// A key with no string is returned unchanged.
		Assert.Equal("missing", Language.Get("missing"));
	}

	[Fact]
	public void ATextMeshWithoutKeyIsLeftAsItIs()
	{
		GameObject title = new GameObject("Title");
		title.AddComponent<LocalizedTextMesh>();
		Assert.Equal("", title.GetComponent<TextMesh>().text);
		Assert.Contains(EngineHost.Log, line => line.StartsWith("ERROR: Please set the KeyValue"));
	}
}

public class SettingsAndProgressTests : GameTest
{
	[Fact]
	public void SoundOffSilencesTheMusicAndTheEffects()
	{
		Application.LoadLevelAsync("MainMenuScene");
		EngineHost.RunFrames(2);
		SoundEffectManager sound = SoundEffectManager.instance;
		Assert.True(sound.menuMusicSource.isPlaying);
		// Turning sound off stops the running music and also stops later effect calls from
		// playing, such as the whistle.
		ControllerScript.toggleSoundOnOff(false);
		Assert.False(ControllerScript.isSoundOn());
		Assert.False(sound.menuMusicSource.isPlaying);
		sound.playWhistleSound();
		Assert.False(sound.whistleSource.isPlaying);
		ControllerScript.toggleSoundOnOff(true);
		Assert.True(sound.menuMusicSource.isPlaying);
		Application.LoadLevelAsync("MainMenuScene");
		EngineHost.RunFrames(2);
		// After the main menu loads again, the same sound manager instance remains and resumes its
		// music, so it is kept across scene loads.
		Assert.Same(sound, SoundEffectManager.instance);
		Assert.True(sound.menuMusicSource.isPlaying);
	}

	[Fact]
	public void SharingAndTheMatchLengthKeepTheirSettings()
	{
		// Sharing starts enabled, and the match-length factor starts at 3.
		Assert.True(ControllerScript.isFacebookSharingEnabled());
		ControllerScript.toggleFacebookSharingOnOff(0);
		Assert.False(ControllerScript.isFacebookSharingEnabled());
		Assert.Equal(3, ControllerScript.getGamePlayTimeFactor());
		ControllerScript.setGamePlayTimeFactor(5);
		Assert.Equal(5, ControllerScript.getGamePlayTimeFactor());
	}

	[Fact]
	public void TeamNumbersGiveNamesAndTheStrongestSetTheEnemyStats()
	{
		Assert.Equal("ARG", ControllerScript.getTeamNameInt(2));
		// The enemy attack value of 80 does not change when team1 is set to 4; a team number with
		// no name, such as 34, gives an empty string.
		Assert.Equal(80, GameConstants.ENEMY_ATTACK_VALUE);
		ControllerScript.team1 = 4;
		Assert.Equal("URU", ControllerScript.getTeamNameInt(4));
		Assert.Equal(80, GameConstants.ENEMY_ATTACK_VALUE);
		Assert.Equal("", ControllerScript.getTeamNameInt(34));
	}

	[Fact]
	public void SceneLoadsShowTheLoadingScreenAndTheTutorialPlaysTeamOne()
	{
		// The time scale starts at zero, as in a paused match, to show that the load puts it back
		// to 1.
		Time.timeScale = 0;
		ControllerScript.LoadMainMenuScene();
		Assert.Equal(1, Time.timeScale);
		// The loading menu is opened at once; it is gone one frame later, when the new scene is in
		// place.
		Assert.True(Opened("SubMenus/LoadingMenu"));
		EngineHost.RunFrames(1);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.False(Opened("SubMenus/LoadingMenu"));
		ControllerScript.displayTutorial();
		EngineHost.RunFrames(1);
		Assert.Equal("Football_Match", Application.loadedLevelName);
		// The tutorial loads the match scene with team2 set to 1 and the mode set to TUTORIAL.
		Assert.Equal(1, ControllerScript.team2);
		Assert.Equal(GameConstants.GameMode.TUTORIAL, GameConstants.mode);
	}

	[Fact]
	public void CoinsItemsAndUnlocksAreKept()
	{
		// Fresh-state defaults: 500 coins, no beard, skin "1".
		Assert.Equal(500, GameConstants.getCoins());
		Assert.Equal("", GameConstants.getBeard());
		Assert.Equal("1", GameConstants.getSkin());
		GameConstants.setTattoo("4");
		Assert.Equal("4", GameConstants.getTattoo());
		Assert.False(GameConstants.isItemUnlocked("Hair_2"));
		GameConstants.unlockItem("Hair_2");
		Assert.True(GameConstants.isItemUnlocked("Hair_2"));
		GameConstants.unlockKnockout();
		Assert.Equal(0, GameConstants.isKO_Unlocked());
		GameConstants.leaguaeUnlock(1);
		// Unlocking league 1 marks the World Cup as unlocked.
		Assert.Equal(1, GameConstants.isWC_Unlocked());
	}

	[Fact]
	public void TheWorldCupListsAreSavedAndLoadedUntilTheCupIsQuit()
	{
		GameConstants.wcPlayingTeams = new ArrayList { "BRA", "ARG", "ESP" };
		GameConstants.wcSFTeams = new ArrayList { "BRA", "ARG" };
		GameConstants.wcFinalTeams = new ArrayList { "BRA" };
		GameConstants.wcMatchNumber = 2;
		GameConstants.wcSavetournamentStaticVariablesValue();
		// The in-memory lists are cleared before loading, so the asserts can only pass if the
		// values came back from storage.
		GameConstants.wcPlayingTeams = new ArrayList();
		GameConstants.wcSFTeams = new ArrayList();
		GameConstants.wcFinalTeams = new ArrayList();
		GameConstants.wcMatchNumber = 0;
		GameConstants.wcLoadtournamentStaticVariablesValue();
		Assert.Equal(new ArrayList { "BRA", "ARG", "ESP" }, GameConstants.wcPlayingTeams);
		Assert.Equal(new ArrayList { "BRA", "ARG" }, GameConstants.wcSFTeams);
		Assert.Equal(new ArrayList { "BRA" }, GameConstants.wcFinalTeams);
		Assert.Equal(2, GameConstants.wcMatchNumber);
		// Quitting the cup also clears the saved copy, so a load afterwards gives empty lists.
		GameConstants.wcQuitAndResetStaticVariables();
		GameConstants.wcLoadtournamentStaticVariablesValue();
		Assert.Empty(GameConstants.wcPlayingTeams);
	}

	[Fact]
	public void TheLeagueListIsSavedOnlyWithTwoTeamsOrMore()
	{
		GameConstants.leaguaePlayingTeams = new ArrayList { "ITA" };
		GameConstants.SaveleaguaeStaticVariablesValue();
		// With a single team, saving writes nothing, and the leaguaeSave flag stays 0.
		Assert.Equal(0, PlayerPrefs.GetInt("leaguaeSave"));
		GameConstants.leaguaePlayingTeams = new ArrayList { "ITA", "NED" };
		GameConstants.leaguaeMatchNumber = 4;
		GameConstants.SaveleaguaeStaticVariablesValue();
		GameConstants.leaguaePlayingTeams.Clear();
		GameConstants.leaguaeMatchNumber = 0;
		GameConstants.LoadleaguaeStaticVariablesValue();
		Assert.Equal(new ArrayList { "ITA", "NED" }, GameConstants.leaguaePlayingTeams);
		Assert.Equal(4, GameConstants.leaguaeMatchNumber);
	}

	[Fact]
	public void ResetEverythingAndTheStatisticsReset()
	{
		GameConstants.updateCoins(20);
		PlayerPrefs.SetFloat("Speed", 80);
		GameConstants.resetEverything();
		// After the reset, loading the gym values gives speed 30 even though a Speed of 80 was
		// stored, so the reset clears the stored stats as well as the coins.
		GameConstants.loadAllPlayerGymValues();
		Assert.Equal(500, GameConstants.getCoins());
		Assert.Equal(30, GameConstants.PLAYER_SPEED_VALUE);
		GameStatsScript.ownTeamPasses = 4;
		GameStatsScript.otherTeamGoals = 2;
		GameStatsScript.resetStatsData();
		Assert.Equal(0, GameStatsScript.ownTeamPasses + GameStatsScript.otherTeamGoals);
	}
}

public class LeaderboardAndRatingTests : GameTest
{
	[Fact]
	public void AScoreGoesToTheBoardOnlyWhenSignedIn()
	{
		AndroidNativeConstants.SaveScoreinLeaderboard(5);
		// Without a connection, nothing is submitted.
		Assert.Empty(GooglePlayManager.Instance.submittedScores);
		GooglePlayConnection.state = GPConnectionState.STATE_CONNECTED;
		AndroidNativeConstants.SaveScoreinLeaderboard(5);
		Assert.Equal(new long[] { 5 }, GooglePlayManager.Instance.submittedScores[AndroidNativeConstants.leaderBoardKey]);
	}

	[Fact]
	public void ARecordedWinSubmitsTheRunningTotal()
	{
		// This first win is counted while signed out. The later submissions are 2 and 3, so the
		// stored running total is sent and not a per-win value.
		GameConstants.recordAMatchWon();
		GooglePlayConnection.state = GPConnectionState.STATE_CONNECTED;
		GameConstants.recordAMatchWon();
		GameConstants.recordAMatchWon();
		Assert.Equal(new long[] { 2, 3 }, GooglePlayManager.Instance.submittedScores["leaderboard_score"]);
	}

	[Fact]
	public void TheRatedFlagIsKept()
	{
		Assert.False(ControllerScript.hasUserRatedApp());
		AndroidNativeConstants.userHasRatedApp();
		Assert.True(ControllerScript.hasUserRatedApp());
		// Both ControllerScript and AndroidNativeConstants read the same rated flag.
		Assert.True(AndroidNativeConstants.hasUserRatedApp());
	}
}

public class AdTests : GameTest
{
	AdManager Ads(string unitId)
	{
		// The panel is tagged UI, as the scene-load test below also does.
		AdManager ads = new GameObject("AdPanel") { tag = "UI" }.AddComponent<AdManager>();
		ads.interstitialUnitId = unitId;
		return ads;
	}

	[Fact]
	public void PauseHalfTimeAndGameOverShowAnInterstitialOnlyWhileAdsAreOn()
	{
		AdManager ads = Ads("unit");
		// Of these five states, only pause, half-time summary and game over show an interstitial,
		// which gives the expected count of 3.
		foreach (AdConstants.States state in new[] { AdConstants.States.OnPause, AdConstants.States.OnHalfSummaryMenu, AdConstants.States.OnGameOver, AdConstants.States.OnPlaying, AdConstants.States.OnMainMenu })
		{
			AdConstants.currentState = state;
			ads.ChangeState();
		}
		Assert.Equal(3, GoogleMobileAds.Api.InterstitialAd.timesShown);
		GameConstants.disableAds();
		AdConstants.currentState = AdConstants.States.OnGameOver;
		ads.ChangeState();
		Assert.Equal(3, GoogleMobileAds.Api.InterstitialAd.timesShown);
		// Disabling ads stops the game-over interstitial, and no URL is opened either.
		Assert.Null(EngineHost.LastUrlOpened);
	}

	[Fact]
	public void AFailureToLoadIsLoggedWithItsMessage()
	{
		AdConstants.currentState = AdConstants.States.OnPause;
		// An empty unit id makes the load fail; the failure message is logged and nothing is
		// shown.
		Ads("").ChangeState();
		Assert.Contains("Interstitial failed to load: No ad unit id: no ad to load", EngineHost.Log);
		Assert.Equal(0, GoogleMobileAds.Api.InterstitialAd.timesShown);
	}

	[Fact]
	public void MoreGamesOpensTheDevelopersPage()
	{
		AdConstants.currentState = AdConstants.States.OnMoreGames;
		Ads("unit").ChangeState();
		Assert.Equal(AndroidNativeConstants.ratepopupMoreGamesUrl, EngineHost.LastUrlOpened);
	}

	[Fact]
	public void TheAdPanelSurvivesASceneLoad()
	{
		GameObject panel = new GameObject("AdPanel") { tag = "UI" };
		panel.AddComponent<AdUIHandling>();
		GameObject other = new GameObject("Other");
		Application.LoadLevelAsync("Football_Match");
		EngineHost.RunFrames(1);
		// The ad panel survives the scene load, while the untagged object without the component is
		// destroyed.
		Assert.True(panel);
		Assert.False(other);
	}
}

public class OpponentModelTests : GameTest
{
	[Fact]
	public void TheOpponentNumbersPrefabIsPlacedAsHipsUnderItsParent()
	{
		// Team2 set to 3 selects the Opponent_3 prefab.
		ControllerScript.team2 = 3;
		// the opponent's animated model
		EngineHost.RegisterPrefab("Prefabs/Opponents/Opponent_3", () => new GameObject("Opponent_3").Tagged("Opponent_3").AddComponent<Animation>().gameObject);
		GameObject enemy = new GameObject("Enemy");
		enemy.AddComponent<EnemyInstantiationScript>();
		// The prefab copy becomes the first child of the enemy and is renamed Hips. It keeps the
		// prefab's tag, sits at local position (1, 0.99, 1), and plays "rest".
		Transform hips = enemy.transform.GetChild(0);
		Assert.Equal("Hips", hips.name);
		Assert.Equal("Opponent_3", hips.tag);
		Assert.Equal(new Vector3(1, 0.99f, 1), hips.localPosition);
		Assert.True(hips.GetComponent<Animation>().IsPlaying("rest"));
		AssertNoScriptErrors();
	}
}

public class DestroySelfTests : GameTest
{
	[Fact]
	public void TheObjectIsGoneAfterItsFirstFrame()
	{
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<DestroySelf>();
		// The object still exists when the component is added and is destroyed once the first
		// frame has run.
		Assert.True(splash);
		EngineHost.RunFrames(1);
		Assert.False(splash);
	}
}
