/*
 * Tests for the player screens: the stats panel, the saved look on the player model, and the
 * customization menu. Each test opens a menu or builds objects through the engine host, runs
 * frames so that start-up code and scene changes take effect, and then checks the labels, sliders,
 * textures and head children that result. Stored values such as stats, coins and items are written
 * beforehand through PlayerPrefs or GameConstants. Menus are found by component type.
 */
using UnityEngine;
using Xunit;

public class PlayerPanelTests : GameTest
{
	public PlayerPanelTests()
	{
		// Every test in this class opens the panel by this prefab path, so it is registered once
		// per test instance.
		EngineHost.RegisterPrefab("SubMenus/PlayerPanel", () => Scenes.Menu<SetupMyPlayerValues>("PlayerPanel"));
	}

	[Fact]
	public void ShowsStatsAndWinRate()
	{
		// Worked case: attack 60 shows as the text "60" and the slider value 0.6 (60/100). Seven
		// wins in ten matches show as "70%" and the progress value 0.7.
		PlayerPrefs.SetFloat("Attack", 60);
		PlayerPrefs.SetInt("MatchesPlayed", 10);
		PlayerPrefs.SetInt("MatchesWon", 7);
		SetupMyPlayerValues panel = Open<SetupMyPlayerValues>("SubMenus/PlayerPanel");
		Assert.Equal("60", panel.PlayerStrengthVal.text);
		Assert.Equal(0.6f, panel.PlayerStrength.value);
		Assert.Equal("70%", panel.percentageSliderLabel.text);
		// The last argument compares to four decimal places, so a float quotient close to 0.7
		// still passes.
		Assert.Equal(0.7f, panel.progressSlider.value, 4);
	}

	[Fact]
	public void NoMatchPlayedGivesNoWinRate()
	{
		// With no stored match counts, the expected rate is 0% rather than a division by zero.
		SetupMyPlayerValues panel = Open<SetupMyPlayerValues>("SubMenus/PlayerPanel");
		Assert.Equal("0%", panel.percentageSliderLabel.text);
		Assert.Equal(0, panel.progressSlider.value);
	}

	[Fact]
	public void GymOpensFromThePanelAndItsBackReturnsToTheVersusScreen()
	{
		// The header is opened first so that the panel and the gym have it in place, as they would
		// in the game.
		Header();
		Open<SetupMyPlayerValues>("SubMenus/PlayerPanel").playerGymButton();
		EngineHost.RunFrames(1);
		// The panel must be closed once the gym opens; the back button then returns to the versus
		// screen, not to the panel.
		Assert.Null(Find<SetupMyPlayerValues>());
		Find<PlayerGymMenuScript>().BackButtonClicked();
		EngineHost.RunFrames(1);
		Assert.NotNull(Find<SelectEnemyPlayerScript>());
		Assert.Null(Find<PlayerGymMenuScript>());
	}

	[Fact]
	public void EditOpensTheCustomizationMenuAndItsBackReturnsToTheVersusScreen()
	{
		Open<SetupMyPlayerValues>("SubMenus/PlayerPanel").editPlayerButton();
		EngineHost.RunFrames(1);
		Assert.Null(Find<SetupMyPlayerValues>());
		Find<editPlayerMenuListener>().backButtonClicked();
		EngineHost.RunFrames(1);
		Assert.NotNull(Find<SelectEnemyPlayerScript>());
		Assert.Null(Find<editPlayerMenuListener>());
	}
}

public class PlayerLookTests : GameTest
{
	SetupMyPlayerScript Look()
	{
		// The head object exists and is tagged before the look script is added, so the script's
		// start-up lookup by tag can find it.
		new GameObject("Head") { tag = "PlayerHead" };
		SetupMyPlayerScript look = Scenes.Wire(new GameObject("Player").AddComponent<SetupMyPlayerScript>());
		// One frame lets the look script's start-up code run and dress the model.
		EngineHost.RunFrames(1);
		return look;
	}

	[Fact]
	public void SavedItemsGoOnTheHeadAndTheMaterials()
	{
		GameConstants.setBeard("Beard_2");
		GameConstants.setHair("Hair_1");
		GameConstants.setGloves("3");
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		SetupMyPlayerScript look = Look();
		// The saved beard and hair are placed under the head as prefab clones. The gloves value
		// "3" selects the texture gloves_3, and shorts, tattoo and skin keep their default
		// textures.
		Assert.Equal("Beard_2(Clone) Hair_1(Clone)", HeadItems());
		Assert.Equal("gloves_3", look.OwnPlayerGlovesMaterial.mainTexture.name);
		Assert.Equal("Shorts_1", look.OwnPlayerShortsMaterial.mainTexture.name);
		Assert.Equal("BodyTattoos_0", look.OwnPlayerTattooMaterial.mainTexture.name);
		Assert.Equal("Skin_1", look.OwnPlayerBodyMaterial.mainTexture.name);
	}

	[Fact]
	public void TheUniformSliderStartsAtZero()
	{
		UniformColorChange uniform = Scenes.Wire(new GameObject("Uniform").AddComponent<UniformColorChange>());
		uniform.speedSet.value = 0.7f;
		UniformColorChange.speedVal = 0.7f;
		// The values are set to 0.7 before the first frame, so the asserts show that start-up
		// resets both the slider and the static speed to zero.
		EngineHost.RunFrames(1);
		Assert.Equal(0, uniform.speedSet.value);
		Assert.Equal(0, UniformColorChange.speedVal);
	}
}

public class CustomizationMenuTests : GameTest
{
	/// <summary>A menu button pressed, and a frame run so that a menu opened again has started.</summary>
	static void Click(System.Action<editPlayerMenuListener> button)
	{
		button(Find<editPlayerMenuListener>());
		EngineHost.RunFrames(1);
	}

	[Fact]
	public void ItemsArePreviewedWithWrapBoughtWithEnoughCoinsAndTheCameraFollowsTheHeadMenus()
	{
		GameConstants.setMoustache("Mustache_1");
		GameConstants.updateCoins(100);
		// The scene load is asynchronous and needs two frames before the main menu exists.
		Application.LoadLevelAsync("MainMenuScene");
		EngineHost.RunFrames(2);
		Find<MainMenuListener>().EditPlayerButtonClicked();
		EngineHost.RunFrames(1);
		Assert.Equal(MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU, MenuManager.state);
		Click(m => m.beardButtonClicked());
		// Going back from the first preview wraps round to Beard_5, and two steps forward then
		// reach Beard_1; the saved moustache stays on the head throughout.
		Click(m => m.previousButtonClicked());
		Assert.Equal("Beard_5(Clone) Mustache_1(Clone)", HeadItems());
		Click(m => m.nextButtonClicked());
		Click(m => m.nextButtonClicked());
		Assert.Equal("Beard_1(Clone) Mustache_1(Clone)", HeadItems());
		Click(m => m.buyButtonClicked());
		// A successful buy lowers the stored coins, updates the header label to match, and saves
		// the beard as the chosen item.
		Assert.Equal(30, GameConstants.getCoins());
		Assert.Equal("30", Find<HeaderMenuListener>().coinsLabel.text);
		Assert.Equal("Beard_1", GameConstants.getBeard());

		EnvironmentCamera camera = Find<EnvironmentCamera>();
		// Three hundred frames let the camera settle on the head menus. It ends level at x 0 and
		// near height 6, facing the head to within one degree.
		EngineHost.RunFrames(300);
		Assert.Equal(0, camera.transform.position.x);
		Assert.Equal(6, camera.transform.position.y, 1);
		Assert.True(Vector3.Angle(camera.transform.forward, GameObject.FindGameObjectWithTag("PlayerHead").transform.position - camera.transform.position) < 1);
		Click(m => m.glovesButtonClicked());
		EngineHost.RunFrames(300);
		// The gloves menu moves the camera to within 0.1 of its own spot.
		Assert.True((camera.transform.position - new Vector3(4, 2, -6)).magnitude < 0.1f);

		Click(m => m.nextButtonClicked());
		Click(m => m.nextButtonClicked());
		Assert.Equal("gloves_2", gloves.mainTexture.name);
		Assert.Equal("Beard_1(Clone) Mustache_1(Clone)", HeadItems());
		Click(m => m.buyButtonClicked());
		// With too few coins, the buy opens the insufficient-amount dialog showing the price. The
		// coins and the saved gloves stay unchanged, while the previewed beard is still shown.
		Assert.Equal("40", Find<InsufficientAmountDialogListener>().neededCoinsLabel.text);
		Assert.Equal(30, GameConstants.getCoins());
		Assert.Equal("1", GameConstants.getGloves());

		Click(m => m.backButtonClicked());
		// Back closes the customization menu, reopens the main menu and sets the menu state to
		// match.
		Assert.Null(Find<editPlayerMenuListener>());
		Assert.NotNull(Find<MainMenuListener>());
		Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
		AssertNoScriptErrors();
	}
}
