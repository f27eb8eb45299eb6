/*
 * Checks the menus one screen at a time. The main menu is loaded as a scene, the career, bracket,
 * versus and gym screens are opened from their prefabs over the header, and the country screen is
 * assembled by hand from plain objects. Each test first sets saved values through PlayerPrefs or
 * GameConstants, then calls the screen's button handlers directly. It runs EngineHost frames
 * wherever a dialog or scene appears only on a later frame. The assertions read labels, coins and
 * unlock flags, the states held in MenuManager and GameModeManager, and which prefabs were opened.
 * A fresh state holds 500 coins, and the fee and purchase numbers below count from that.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	MainMenuListener OpenMainMenu()
	{
		// The scene loads asynchronously, so the menu is looked up only after two frames.
		Application.LoadLevelAsync("MainMenuScene");
		EngineHost.RunFrames(2);
		return Find<MainMenuListener>();
	}

	[Fact]
	public void ShowsSavedProgressAndPlaysMenuMusic()
	{
		// updateCoins sets the total rather than adding to it, which is why 1200 shows as 1200 and
		// not 1700.
		GameConstants.updateCoins(1200);
		PlayerPrefs.SetString("playerName", "Ana");
		PlayerPrefs.SetString("myteamName", "BRA");
		MainMenuListener menu = OpenMainMenu();
		Assert.Equal("1200", menu.coinsLabel.text);
		Assert.Equal("Ana", menu.playerName.text);
		Assert.Equal("BRA", menu.flag.spriteName);
		Assert.True(SoundEffectManager.instance.menuMusicSource.isPlaying);
		// The ad reward adds 500 coins, taking 1200 to 1700, and both the menu's label and the
		// header's label update.
		menu.AdsCoins();
		Assert.Equal(1700, GameConstants.getCoins());
		Assert.Equal("1700", menu.coinsLabel.text);
		Assert.Equal("1700", Find<HeaderMenuListener>().coinsLabel.text);
		AssertNoScriptErrors();
	}

	[Fact]
	public void StoreOpensOnceHoweverOftenPressed()
	{
		MainMenuListener menu = OpenMainMenu();
		// Two presses in one frame and a third after a frame still leave a single StoreMenu
		// object, opened in SELF_BUY.
		menu.storeButtonClicked();
		menu.storeButtonClicked();
		EngineHost.RunFrames(1);
		menu.storeButtonClicked();
		Assert.Single(GameObject.FindGameObjectsWithTag("StoreMenu"));
		Assert.Equal(StoreMenuListener.StoreMenuState.SELF_BUY, StoreMenuListener.state);
	}

	[Fact]
	public void QuickMatchOpensTheVersusScreen()
	{
		// Quick match replaces the main menu with the versus screen after one frame and sets
		// quick-match mode and the versus menu state.
		OpenMainMenu().quickStartButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Null(Find<MainMenuListener>());
		Assert.NotNull(Find<SelectEnemyPlayerScript>());
		Assert.Equal(GameModeManager.GameMode.QUICK_MATCH, GameModeManager.mode);
		Assert.Equal(MenuManager.MenuState.VERSUS_MENU, MenuManager.state);
	}

	[Fact]
	public void RateFacebookAndMoreGamesOpenTheirAddresses()
	{
		MainMenuListener menu = OpenMainMenu();
		// Rate and more games open the addresses held in AndroidNativeConstants. Facebook opens
		// its web page until the Facebook app's package is installed, and after that opens the
		// app's profile link.
		menu.RateUsButtonClicked();
		Assert.Equal(AndroidNativeConstants.ratepopupUrl, EngineHost.LastUrlOpened);
		menu.FacebookButtonClicked();
		Assert.Equal("http://facebook.com/examplestudio", EngineHost.LastUrlOpened);
		EngineHost.InstallApp("com.facebook.katana");
		menu.FacebookButtonClicked();
		Assert.Equal("fb://profile/000000000000000", EngineHost.LastUrlOpened);
		menu.MoreGamesButtonClicked();
		Assert.Equal(AndroidNativeConstants.ratepopupMoreGamesUrl, EngineHost.LastUrlOpened);
	}

	[Fact]
	public void LeaderboardOpensOnlyWhenSignedInAndEveryPressIsLogged()
	{
		MainMenuListener menu = OpenMainMenu();
		// A press while not connected shows no leaderboard but is still logged, so two presses
		// leave two logged entries.
		menu.LeaderboardButtonClicked();
		Assert.Null(GooglePlayManager.Instance.shownLeaderBoard);
		GooglePlayConnection.state = GPConnectionState.STATE_CONNECTED;
		menu.LeaderboardButtonClicked();
		Assert.Equal("leaderboard_score", GooglePlayManager.Instance.shownLeaderBoard);
		Assert.Equal(new[] { "LEADERBOARD_CLICKED", "LEADERBOARD_CLICKED" }, GoogleAnalyticsV4.instance.loggedScreens);
	}

	[Fact]
	public void ResetEverythingAndTheBackKeyQuits()
	{
		MainMenuListener menu = OpenMainMenu();
		GameConstants.updateCoins(50);
		GameConstants.koUnlock(1);
		// Reset puts coins back to 500 and locks knockout again.
		menu.ResetEverything();
		Assert.Equal(500, GameConstants.getCoins());
		Assert.Equal(0, GameConstants.isKO_Unlocked());
		// Escape on the main menu requests a quit after one frame.
		EngineHost.Press(KeyCode.Escape);
		EngineHost.RunFrames(1);
		Assert.True(EngineHost.QuitRequested);
	}
}

public class CareerMenuTests : GameTest
{
	CareerMenuListener OpenCareer()
	{
		// The header is opened first so that coin changes can be checked on its
		// HeaderMenuListener.
		Header();
		return Open<CareerMenuListener>("Menus/CareerMenu");
	}

	[Fact]
	public void ShowsProgressFromSavedValues()
	{
		PlayerPrefs.SetInt("SuddenDeathMatchNumber", 5);
		PlayerPrefs.SetInt("wcSave", 1);
		PlayerPrefs.SetInt("wcMatchNumber", 3);
		PlayerPrefs.SetInt("wcKOMatchNumber", 1);
		PlayerPrefs.SetInt("leaguaeSave", 1);
		PlayerPrefs.SetInt("leaguaeMatchNumber", 4);
		GameConstants.koUnlock(1);
		CareerMenuListener career = OpenCareer();
		// Saved match numbers count the next match. Knockout match 5 shows 4 of 8 played with a
		// bar of 4 / 8 = 0.5, and league match 4 shows 3/9. The world cup values give 4/5, a bar
		// of 0.8.
		Assert.Equal(0.5f, career.KOMatchProgress.value);
		Assert.Equal("4/8", career.totalKOteamsLabel.text);
		Assert.Equal("3/9", career.leaguaeTotalMatchesPlayedLabel.text);
		Assert.Equal(0.8f, career.wcMatchprogress.value, 4);
		Assert.Equal("4/5", career.wcTotalMatchesPlayedLabel.text);
		// Only knockout is unlocked, so only its progress widget shows. The saved world cup values
		// do not unlock the world cup.
		Assert.True(career.KoProgressWidget.activeSelf);
		Assert.False(career.WcProgressWidget.activeSelf);
	}

	[Fact]
	public void ConfirmingTheFeeWithEnoughCoinsPaysUnlocksAndOpensTheMode()
	{
		CareerMenuListener career = OpenCareer();
		career.KnockOutButtonClicked();
		MatchFeeDialogListener dialog = Find<MatchFeeDialogListener>();
		// The fee dialog's labels are filled a frame after it opens. The knockout fee is 100 with
		// a reward of 350.
		EngineHost.RunFrames(1);
		Assert.Equal("100", dialog.descriptionLabel.text);
		Assert.Equal("350", dialog.rewardLabel.text);
		// Confirming takes 500 to 400, unlocks knockout and replaces both the career menu and the
		// dialog with the bracket, in sudden-death mode.
		dialog.confirmButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal(400, GameConstants.getCoins());
		Assert.Equal("400", Find<HeaderMenuListener>().coinsLabel.text);
		Assert.Equal(1, GameConstants.isKO_Unlocked());
		Assert.Null(Find<CareerMenuListener>());
		Assert.Null(Find<MatchFeeDialogListener>());
		Assert.NotNull(Find<SuddenDeathTournamentScript>());
		Assert.Equal(GameModeManager.GameMode.SUDDEN_DEATH, GameModeManager.mode);
	}

	[Fact]
	public void AFeeButtonPressedTwiceIsPaidOnce()
	{
		CareerMenuListener career = OpenCareer();
		career.KnockOutButtonClicked();
		// The second press does not lead to a second charge: one confirm takes exactly 500 - 100 =
		// 400.
		career.KnockOutButtonClicked();
		EngineHost.RunFrames(1);
		Find<MatchFeeDialogListener>().confirmButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal(400, GameConstants.getCoins());
	}

	[Fact]
	public void TooFewCoinsOpenTheInsufficientDialogWithTheShortfall()
	{
		// The championship fee is 150, so with 100 coins the dialog reports 50 short. Nothing is
		// paid or unlocked, and the career menu stays open.
		GameConstants.updateCoins(100);
		OpenCareer().ChampionShipButtonClicked();
		EngineHost.RunFrames(1);
		Find<MatchFeeDialogListener>().confirmButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal("50", Find<InsufficientAmountDialogListener>().neededCoinsLabel.text);
		Assert.Equal(100, GameConstants.getCoins());
		Assert.Equal(0, GameConstants.isWC_Unlocked());
		Assert.NotNull(Find<CareerMenuListener>());
	}

	[Fact]
	public void AClosedFeeDialogLeavesItsModeLockedAndTheNextConfirmPaysForTheNextModeAlone()
	{
		GameConstants.updateCoins(700);
		CareerMenuListener career = OpenCareer();
		career.KnockOutButtonClicked();
		EngineHost.RunFrames(1);
		// Closing the knockout dialog charges nothing and leaves knockout locked.
		Find<MatchFeeDialogListener>().closeButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Null(Find<MatchFeeDialogListener>());
		Assert.Equal(700, GameConstants.getCoins());
		// The championship confirm then takes only its own 150 (700 to 550), unlocks only the
		// world cup and opens its group stage instead of the bracket.
		career.ChampionShipButtonClicked();
		EngineHost.RunFrames(1);
		Find<MatchFeeDialogListener>().confirmButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal(550, GameConstants.getCoins());
		Assert.Equal(0, GameConstants.isKO_Unlocked());
		Assert.Equal(1, GameConstants.isWC_Unlocked());
		Assert.True(Opened("Menus/wcGroupStage"));
		Assert.Null(Find<SuddenDeathTournamentScript>());
	}

	[Fact]
	public void AnUnlockedModeOpensAtOnce()
	{
		// An unlocked world cup skips the fee dialog and opens its group stage at once, in
		// WORLDCUP_MENU.
		GameConstants.wcUnlock(1);
		OpenCareer().ChampionShipButtonClicked();
		EngineHost.RunFrames(1);
		Assert.True(Opened("Menus/wcGroupStage"));
		Assert.Null(Find<MatchFeeDialogListener>());
		Assert.Equal(MenuManager.MenuState.WORLDCUP_MENU, MenuManager.state);
	}
}

public class KnockoutBracketTests : GameTest
{
	[Fact]
	public void ShowsTheSavedMatchAndItsOpponent()
	{
		// At saved match 3, slots 0 to 2 are open and slot 3 is locked. Slot 2, the current match,
		// gets a yellow marker. The count shows 2 teams knocked out, and team 6 is set as the
		// opponent.
		PlayerPrefs.SetInt("SuddenDeathMatchNumber", 3);
		SuddenDeathTournamentScript bracket = Open<SuddenDeathTournamentScript>("Menus/SuddenDeathTournament");
		Assert.False(bracket.locked[2].activeSelf);
		Assert.True(bracket.locked[3].activeSelf);
		Assert.Equal(Color.yellow, bracket.flags[2].transform.GetChild(0).GetComponent<UISprite>().color);
		Assert.Equal("ENG", bracket.flags[0].spriteName);
		Assert.Equal("England", bracket.playerNames[0].text);
		Assert.Equal(6, ControllerScript.team2);
		Assert.Equal("2", bracket.totalKOTeamsLabel.text);
		Assert.Equal("Knock out all the teams.", bracket.message.text);
		Assert.False(bracket.cup.activeSelf);
	}

	[Fact]
	public void AfterTheLastWinTheCupShowsAndNextAsksToReset()
	{
		// Match 9 comes after the eighth and last match, so the cup shows, every slot is open, and
		// Next asks to reset instead of starting a match.
		PlayerPrefs.SetInt("SuddenDeathMatchNumber", 9);
		SuddenDeathTournamentScript bracket = Open<SuddenDeathTournamentScript>("Menus/SuddenDeathTournament");
		Assert.True(bracket.cup.activeSelf);
		Assert.False(bracket.locked[7].activeSelf);
		bracket.nextButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal("reset the tournament? all changes will be lost.", Find<AlertDialogManager>().descriptionLabel.text);
	}

	[Fact]
	public void NextOpensTheVersusScreenAfterAWin()
	{
		// With no saved match number the bracket starts at its first match, so Next puts England,
		// shown as ENG, on the versus screen.
		GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
		Open<SuddenDeathTournamentScript>("Menus/SuddenDeathTournament").nextButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal("ENG", Find<SelectEnemyPlayerScript>().team2Name.text);
	}

	[Fact]
	public void AfterALossConfirmingResetsAndLoadsTheMainMenu()
	{
		// A saved loss at match 4 shows the knocked-out message through its localization key.
		PlayerPrefs.SetInt("SuddenDeathMatchNumber", 4);
		PlayerPrefs.SetInt("isSuddenMatchWinner", 0);
		GameConstants.koUnlock(1);
		SuddenDeathTournamentScript bracket = Open<SuddenDeathTournamentScript>("Menus/SuddenDeathTournament");
		Assert.Equal("you are knocked out of the tournament. better luck next time", bracket.message.GetComponent<UILocalize>().key);
		// Next pressed twice before the confirm: the reset runs once
		bracket.nextButtonClicked();
		bracket.nextButtonClicked();
		EngineHost.RunFrames(1);
		// Confirming the reset opens one loading menu. After a frame the main menu scene is
		// loaded, the match number is back to 1, knockout is locked and the menu state is the
		// career menu.
		Find<AlertDialogManager>().confirmButtonClicked();
		Assert.Single(GameObject.FindGameObjectsWithTag("SubMenus/LoadingMenu"));
		EngineHost.RunFrames(1);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("SuddenDeathMatchNumber"));
		Assert.Equal(0, GameConstants.isKO_Unlocked());
		Assert.Equal(MenuManager.MenuState.CAREER_MENU, MenuManager.state);
	}
}

public class CountrySelectionTests : GameTest
{
	[Fact]
	public void ButtonsTakeTheContinentsTeamsAndAFlagLoadsTheMatch()
	{
		// Map 2 chooses the set of teams the country buttons take.
		new GameObject("LevelSelection").AddComponent<LevelSelectionManager>().selectedMapNumber = 2;
		GameObject root = new GameObject("CountrySelection");
		GameObject buttons = Scenes.Child(root.transform, "buttons");
		for (int i = 0; i < 4; i++)
		{
			GameObject b = Scenes.Widget<UISprite>(buttons.transform, "button" + i).gameObject;
			b.AddComponent<UIButton>();
			b.AddComponent<CountrySelectionButtonListener>();
		}
		root.AddComponent<CountrySelectionMenuListener>().countryButtonsParent = buttons;
		EngineHost.RunFrames(1);
		// Four buttons are built, but after one frame only two remain. The second is named USA and
		// uses USA as its pressed sprite.
		Assert.Equal(2, buttons.transform.childCount);
		GameObject usa = buttons.transform.GetChild(1).gameObject;
		Assert.Equal("USA", usa.name);
		Assert.Equal("USA", usa.GetComponent<UIButton>().pressedSprite);
		// Team 4 is set before the click. OnClick is sent as a button click would send it: the USA
		// country is saved, the loading menu opens, and two frames later the match scene's HUD
		// shows the USA flag.
		ControllerScript.team2 = 4;
		usa.SendMessage("OnClick");
		Assert.Equal("USA", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.True(Opened("SubMenus/LoadingMenu"));
		EngineHost.RunFrames(2);
		Assert.Equal("Football_Match", Application.loadedLevelName);
		Assert.Equal("USA", Find<HUDMenu>().enemyFlag.spriteName);
	}
}

public class VersusScreenTests : GameTest
{
	SelectEnemyPlayerScript OpenVersus()
	{
		// The header is opened so that purchases can be checked on its coin label.
		Header();
		return Open<SelectEnemyPlayerScript>("SubMenus/VersusMenu3d");
	}

	[Fact]
	public void QuickMatchCyclesOpponentsWithWrapAndTheirStats()
	{
		SelectEnemyPlayerScript versus = OpenVersus();
		Assert.Equal("England", versus.team2Name.text);
		Assert.Equal("8", versus.RankLabel.text);
		Assert.Equal("20", versus.powerVal.text);
		Assert.True(versus.PlayerChangeButtons.activeSelf);
		// Up moves one rank better: team 7, Colombia, rank 7, power 30 and a price of 70.
		versus.buttonUpClicked();
		Assert.Equal("Colombia", versus.team2Name.text);
		Assert.Equal("7", versus.RankLabel.text);
		Assert.Equal("30", versus.powerVal.text);
		Assert.Equal("70", versus.playerPriceLabel.text);
		Assert.Equal(7, ControllerScript.team2);
		// Two presses down from Colombia pass England and then wrap round the list.
		versus.buttonDownClicked();
		versus.buttonDownClicked();
		// the user's own team, 1 on a new install, is swapped for team 9
		Assert.Equal("Uruguay", versus.team2Name.text);
		Assert.Equal("9", versus.RankLabel.text);
		Assert.Equal(1, ControllerScript.team2);
	}

	[Fact]
	public void MatchLengthRunsFromOneToSixAndIsSaved()
	{
		SelectEnemyPlayerScript versus = OpenVersus();
		// The default factor is 3. Four increases go 4, 5, 6 and then wrap to 1, and one decrease
		// from 1 wraps to 6.
		Assert.Equal("3", versus.timeLabel.text);
		for (int i = 0; i < 4; i++) versus.increaseTime();
		Assert.Equal("1", versus.timeLabel.text);
		Assert.Equal(1, ControllerScript.getGamePlayTimeFactor());
		versus.decreaseTime();
		Assert.Equal(6, ControllerScript.getGamePlayTimeFactor());
	}

	[Fact]
	public void BuyingAnOpponentWithAndWithoutCoins()
	{
		SelectEnemyPlayerScript versus = OpenVersus();
		// One step down from England is Opponent_1, and buying it takes 500 to 100. The next
		// opponent, Opponent_2, needs 200 more than the 100 left, so it stays locked.
		versus.buttonDownClicked();
		versus.buyButtonClicked();
		Assert.Equal(100, GameConstants.getCoins());
		Assert.Equal("100", Find<HeaderMenuListener>().coinsLabel.text);
		Assert.True(GameConstants.isItemUnlocked("Opponent_1"));
		versus.buttonDownClicked();
		versus.buyButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal("200", Find<InsufficientAmountDialogListener>().neededCoinsLabel.text);
		Assert.False(GameConstants.isItemUnlocked("Opponent_2"));
	}

	[Fact]
	public void StartLoadsTheMatchWithTheChosenOpponent()
	{
		SelectEnemyPlayerScript versus = OpenVersus();
		versus.buttonUpClicked();
		// Start opens the loading menu, and one frame later the match scene is loaded with the
		// chosen team 7.
		versus.startMatchButtonClicked();
		Assert.True(Opened("SubMenus/LoadingMenu"));
		EngineHost.RunFrames(1);
		Assert.Equal("Football_Match", Application.loadedLevelName);
		Assert.Equal(7, ControllerScript.team2);
	}

	[Theory]
	[InlineData(GameConstants.GameMode.QUICK_MATCH, "Menus/MainMenu")]
	[InlineData(GameConstants.GameMode.SUDDEN_DEATH, "Menus/SuddenDeathTournament")]
	[InlineData(GameConstants.GameMode.LEAGUE, "Menus/LeaguaeLevelsMenu")]
	[InlineData(GameConstants.GameMode.WORLDCUP, "Menus/wcGroupStage")]
	public void EachModeShowsItsOpponentAndGoesBackToItsMenu(GameConstants.GameMode mode, string menu)
	{
		GameConstants.mode = mode;
		// The cast gives GameModeManager the same numeric mode as GameConstants.
		GameModeManager.mode = (GameModeManager.GameMode)mode;
		ControllerScript.team2 = 6;
		SelectEnemyPlayerScript versus = OpenVersus();
		// Outside quick match the screen shows team 6 by its short name, POR, and hides the change
		// buttons.
		Assert.Equal(mode == GameConstants.GameMode.QUICK_MATCH ? "England" : "POR", versus.team2Name.text);
		Assert.Equal(mode == GameConstants.GameMode.QUICK_MATCH, versus.PlayerChangeButtons.activeSelf);
		// The mode's menu prefab is registered as an empty object tagged with its path, so that
		// back can open it.
		EngineHost.RegisterPrefab(menu, () => new GameObject().Tagged(menu));
		versus.backButtonClicked();
		EngineHost.RunFrames(1);
		Assert.True(Opened(menu));
		Assert.Null(Find<SelectEnemyPlayerScript>());
	}
}

public class GymTests : GameTest
{
	PlayerGymMenuScript OpenGym()
	{
		// Speed 40, Defence 80 and Kick 90 are saved before the gym opens, so it shows these
		// values.
		PlayerPrefs.SetFloat("Speed", 40);
		PlayerPrefs.SetFloat("Defence", 80);
		PlayerPrefs.SetFloat("Kick", 90);
		Header();
		return Open<PlayerGymMenuScript>("Menus/PlayerGymMenu");
	}

	[Fact]
	public void ShowsSavedStatsAndThePriceOfTheNextStep()
	{
		PlayerGymMenuScript gym = OpenGym();
		// Speed 40 shows as stamina 40 with a bar of 0.4, and the next step shows at 0.5 for 30
		// coins. Strength shows 30.
		Assert.Equal("40", gym.player_current_staminaValue.text);
		Assert.Equal(0.4f, gym.currentStamina.value);
		Assert.Equal(0.5f, gym.nextStamina.value);
		Assert.Equal("30", gym.buyStaminaLabel.text);
		Assert.Equal("30", gym.player_current_strengthValue.text);
		Assert.True(gym.buyKickLabel == null);
	}

	[Fact]
	public void APurchaseRaisesTheStatByTenTakesItsPriceAndSaves()
	{
		PlayerGymMenuScript gym = OpenGym();
		// The stamina purchase raises speed from 40 to 50 and saves it, for 30 coins (500 to 470).
		gym.increaseStaminaButton();
		Assert.Equal(50, GameConstants.PLAYER_SPEED_VALUE);
		Assert.Equal(50, PlayerPrefs.GetFloat("Speed"));
		Assert.Equal(470, GameConstants.getCoins());
		Assert.Equal("470", Find<HeaderMenuListener>().coinsLabel.text);
		Assert.Equal("50", gym.player_current_staminaValue.text);
		// Defence goes from 80 to 90 for 40 coins (470 to 430). At 90, its buy label compares
		// equal to null.
		gym.increaseDefenceButton();
		EngineHost.RunFrames(1);
		Assert.Equal(90, PlayerPrefs.GetFloat("Defence"));
		Assert.Equal(430, GameConstants.getCoins());
		Assert.True(gym.buyDefenceLabel == null);
	}

	[Fact]
	public void TooFewCoinsOpenTheDialogWithTheShortfall()
	{
		PlayerGymMenuScript gym = OpenGym();
		// With 10 coins, strength's next step is 60 short, so it costs 70. The dialog shows its
		// close button, and neither the stat nor the coins change.
		GameConstants.updateCoins(10);
		gym.increaseStrengthButton();
		EngineHost.RunFrames(1);
		Assert.Equal("60", Find<InsufficientAmountDialogListener>().neededCoinsLabel.text);
		Assert.True(Find<InsufficientAmountDialogListener>().closeButton.activeSelf);
		Assert.Equal(30, GameConstants.PLAYER_ATTACK_VALUE);
		Assert.Equal(10, GameConstants.getCoins());
	}
}
