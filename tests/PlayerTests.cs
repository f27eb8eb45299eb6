using UnityEngine;
using Xunit;

public class PlayerPanelTests : GameTest
{
	public PlayerPanelTests()
	{
		EngineHost.RegisterPrefab("SubMenus/PlayerPanel", () => Scenes.Menu<SetupMyPlayerValues>("PlayerPanel"));
	}

	[Fact]
	public void ShowsStatsAndWinRate()
	{
		PlayerPrefs.SetFloat("Attack", 60);
		PlayerPrefs.SetInt("MatchesPlayed", 10);
		PlayerPrefs.SetInt("MatchesWon", 7);
		SetupMyPlayerValues panel = Open<SetupMyPlayerValues>("SubMenus/PlayerPanel");
		Assert.Equal("60", panel.PlayerStrengthVal.text);
		Assert.Equal(0.6f, panel.PlayerStrength.value);
		Assert.Equal("70%", panel.percentageSliderLabel.text);
		Assert.Equal(0.7f, panel.progressSlider.value, 4);
	}

	[Fact]
	public void NoMatchPlayedGivesNoWinRate()
	{
		SetupMyPlayerValues panel = Open<SetupMyPlayerValues>("SubMenus/PlayerPanel");
		Assert.Equal("0%", panel.percentageSliderLabel.text);
		Assert.Equal(0, panel.progressSlider.value);
	}

	[Fact]
	public void GymOpensFromThePanelAndItsBackReturnsToTheVersusScreen()
	{
		Header();
		Open<SetupMyPlayerValues>("SubMenus/PlayerPanel").playerGymButton();
		EngineHost.RunFrames(1);
		Assert.Null(Find<SetupMyPlayerValues>());
		Find<PlayerGymMenuScript>().BackButtonClicked();
		EngineHost.RunFrames(1);
		Assert.NotNull(Find<SelectEnemyPlayerScript>());
		Assert.Null(Find<PlayerGymMenuScript>());
	}

	[Fact]
	public void EditOpensTheCustomizationMenu()
	{
		Open<SetupMyPlayerValues>("SubMenus/PlayerPanel").editPlayerButton();
		EngineHost.RunFrames(1);
		Assert.True(Opened("Menus/PlayerCustomizationMenu"));
		Assert.Null(Find<SetupMyPlayerValues>());
	}
}

public class PlayerLookTests : GameTest
{
	GameObject head;

	SetupMyPlayerScript Look()
	{
		head = new GameObject("Head") { tag = "PlayerHead" };
		SetupMyPlayerScript look = Scenes.Wire(new GameObject("Player").AddComponent<SetupMyPlayerScript>());
		EngineHost.RunFrames(1);
		return look;
	}

	string HeadItems()
	{
		string items = "";
		for (int i = 0; i < head.transform.childCount; i++) items += head.transform.GetChild(i).name + " ";
		return items.Trim();
	}

	[Fact]
	public void SavedItemsGoOnTheHeadAndTheMaterials()
	{
		GameConstants.setBeard("Beard_2");
		GameConstants.setHair("Hair_1");
		GameConstants.setGloves("3");
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		SetupMyPlayerScript look = Look();
		Assert.Equal("Beard_2(Clone) Hair_1(Clone)", HeadItems());
		Assert.Equal("gloves_3", look.OwnPlayerGlovesMaterial.mainTexture.name);
		Assert.Equal("Shorts_1", look.OwnPlayerShortsMaterial.mainTexture.name);
		Assert.Equal("BodyTattoos_0", look.OwnPlayerTattooMaterial.mainTexture.name);
		Assert.Equal("Skin_1", look.OwnPlayerBodyMaterial.mainTexture.name);
	}

	[Fact]
	public void ThePreviewShowsThePreviewedItemInsteadOfTheSavedOne()
	{
		GameConstants.setBeard("Beard_2");
		GameConstants.setMoustache("Mustache_1");
		MenuManager.state = MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU;
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.BEARD_MENU;
		SetupMyPlayerScript.beardNo = 4;
		Look();
		Assert.Equal("Beard_4(Clone) Mustache_1(Clone)", HeadItems());
	}

	[Fact]
	public void ATexturePreviewChangesItsMaterialAndKeepsTheSavedHeadItems()
	{
		GameConstants.setHair("Hair_3");
		MenuManager.state = MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU;
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.SKIN_MENU;
		SetupMyPlayerScript.skinNo = 2;
		SetupMyPlayerScript look = Look();
		Assert.Equal("Skin_2", look.OwnPlayerBodyMaterial.mainTexture.name);
		Assert.Null(look.OwnPlayerGlovesMaterial.mainTexture);
		Assert.Equal("Hair_3(Clone)", HeadItems());
	}

	[Fact]
	public void TheCustomizationCameraFollowsInTheHeadMenusAndEasesBackOtherwise()
	{
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(2, 1, 3);
		EnvironmentCamera camera = new GameObject("Camera").AddComponent<EnvironmentCamera>();
		camera.transform.position = new Vector3(4, 2, -6);
		camera.target = target.transform;
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.HAIR_MENU;
		EngineHost.RunFrames(300);
		Assert.Equal(0, camera.transform.position.x);
		Assert.Equal(6, camera.transform.position.y, 1);
		Assert.True(Vector3.Angle(camera.transform.forward, target.transform.position - camera.transform.position) < 1);
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU;
		EngineHost.RunFrames(300);
		Assert.True((camera.transform.position - new Vector3(4, 2, -6)).magnitude < 0.1f);
	}

	[Fact]
	public void TheUniformSliderStartsAtZero()
	{
		UniformColorChange uniform = Scenes.Wire(new GameObject("Uniform").AddComponent<UniformColorChange>());
		uniform.speedSet.value = 0.7f;
		UniformColorChange.speedVal = 0.7f;
		EngineHost.RunFrames(1);
		Assert.Equal(0, uniform.speedSet.value);
		Assert.Equal(0, UniformColorChange.speedVal);
	}
}
