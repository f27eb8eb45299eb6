using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new install: an empty scene and prefs, the example's scenes and prefabs, and the
/// game's statics back at their start. Menus that the example does not open are registered here as the
/// game's scripts wired as the inspector would; other prefabs are markers tagged with their path.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		EngineHost.Reset();
		Scenes.Register();
		GooglePlayManager.Reset();
		GoogleAnalyticsV4.instance.loggedScreens.Clear();
		GoogleMobileAds.Api.InterstitialAd.timesShown = 0;
		Localization.LoadAndSelect("ENGLISH");
		GameStatsScript.resetStatsData();
		GameConstants.mode = GameConstants.GameMode.QUICK_MATCH;
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		ControllerScript.team1 = 0;
		ControllerScript.team2 = 0;
		ControllerScript.team1Name = "";
		CoreGame.gameTime = 0;
		// the game's constants as a new start of the program has them
		typeof(GameConstants).TypeInitializer.Invoke(null, null);
		// the dialogs' confirm events are static: a menu of an earlier test may still listen
		foreach (System.Type dialog in new[] { typeof(DialogListener<AlertDialogManager>), typeof(DialogListener<MatchFeeDialogListener>), typeof(DialogListener<InsufficientAmountDialogListener>) })
			dialog.GetField("AlertDialogConfirmButtonClicked", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.BEARD_MENU;
		SetupMyPlayerScript.beardNo = SetupMyPlayerScript.hairNo = SetupMyPlayerScript.moustacheNo = SetupMyPlayerScript.gloveNo = 0;
		SetupMyPlayerScript.shortNo = SetupMyPlayerScript.tattooNo = SetupMyPlayerScript.skinNo = 0;
		foreach (string path in new[] { "SubMenus/LoadingMenu", "Menus/LeaguaeLevelsMenu", "Menus/wcGroupStage",
			"SubMenus/QuickMatchEndMenuManager", "SubMenus/KOMatchEndMenuManager", "SubMenus/RateUsDialog" })
			EngineHost.RegisterPrefab(path, () => new GameObject(path) { tag = path });
		EngineHost.RegisterPrefab("Menus/StoreMenu", () => Scenes.Menu<StoreMenuListener>("StoreMenu").Tagged("StoreMenu"));
		EngineHost.RegisterPrefab("Menus/CareerMenu", () => Scenes.Menu<CareerMenuListener>("CareerMenu"));
		EngineHost.RegisterPrefab("SubMenus/EntryFeeDialog", () => Scenes.Menu<MatchFeeDialogListener>("EntryFeeDialog"));
		EngineHost.RegisterPrefab("SubMenus/InsufficientAmoutDialog", () => Scenes.Menu<InsufficientAmountDialogListener>("InsufficientAmoutDialog"));
		EngineHost.RegisterPrefab("SubMenus/AlertDialog", () => Scenes.Menu<AlertDialogManager>("AlertDialog"));
		EngineHost.RegisterPrefab("Menus/SuddenDeathTournament", Bracket);
		EngineHost.RegisterPrefab("Menus/PlayerGymMenu", Gym);
		EngineHost.RegisterPrefab("Menus/PlayerCustomizationMenu", Customization);
	}

	protected static T Find<T>() where T : Object { return Object.FindObjectOfType(typeof(T)) as T; }

	protected static bool Opened(string path) { return GameObject.FindGameObjectWithTag(path) != null; }

	/// <summary>Instantiates a registered prefab and runs a frame, so its Start has run.</summary>
	protected static T Open<T>(string path) where T : Object
	{
		Object.Instantiate(Resources.Load(path));
		EngineHost.RunFrames(1);
		return Find<T>();
	}

	/// <summary>What hangs on the player's head (the object tagged PlayerHead), in order.</summary>
	protected static string HeadItems()
	{
		Transform head = GameObject.FindGameObjectWithTag("PlayerHead").transform;
		string items = "";
		for (int i = 0; i < head.childCount; i++) items += head.GetChild(i).name + " ";
		return items.Trim();
	}

	protected static HeaderMenuListener Header()
	{
		return Scenes.Wire(new GameObject("Header") { tag = "Header" }.AddComponent<HeaderMenuListener>());
	}

	protected static void AssertNoScriptErrors()
	{
		Assert.DoesNotContain(EngineHost.Log, line => line.StartsWith("ERROR"));
	}

	/// <summary>The knockout bracket: eight flags each with a highlight sprite, eight locks and eight names.</summary>
	static GameObject Bracket()
	{
		GameObject root = Scenes.Menu<SuddenDeathTournamentScript>("SuddenDeathTournament");
		SuddenDeathTournamentScript s = root.GetComponent<SuddenDeathTournamentScript>();
		s.flags = Enumerable.Range(0, 8).Select(i => Scenes.Widget<UISprite>(root.transform, "flag" + i)).ToArray();
		foreach (UISprite flag in s.flags) Scenes.Widget<UISprite>(flag.transform, "highlight");
		s.locked = Enumerable.Range(0, 8).Select(i => Scenes.Child(root.transform, "locked" + i)).ToArray();
		s.playerNames = Enumerable.Range(0, 8).Select(i => Scenes.Widget<UILabel>(root.transform, "name" + i)).ToArray();
		return root;
	}

	/// <summary>The player's materials: assets shared by every copy of the customization menu.</summary>
	protected readonly Material gloves = new Material(), shorts = new Material(), tattoo = new Material(), skin = new Material();

	/// <summary>
	/// The customization menu: the preview player with its head, and the camera that looks at the head from
	/// (4, 2, -6) before the menu moves it.
	/// </summary>
	GameObject Customization()
	{
		GameObject root = Scenes.Menu<editPlayerMenuListener>("PlayerCustomizationMenu");
		GameObject head = Scenes.Child(root.transform, "Head").Tagged("PlayerHead");
		head.transform.position = new Vector3(2, 1, 3);
		SetupMyPlayerScript look = Scenes.Child(root.transform, "Player").AddComponent<SetupMyPlayerScript>();
		look.OwnPlayerGlovesMaterial = gloves;
		look.OwnPlayerShortsMaterial = shorts;
		look.OwnPlayerTattooMaterial = tattoo;
		look.OwnPlayerBodyMaterial = skin;
		EnvironmentCamera camera = Scenes.Child(root.transform, "Camera").AddComponent<EnvironmentCamera>();
		camera.transform.position = new Vector3(4, 2, -6);
		camera.target = head.transform;
		return root;
	}

	/// <summary>The gym: each price label sits on its own buy control.</summary>
	static GameObject Gym()
	{
		GameObject root = Scenes.Menu<PlayerGymMenuScript>("PlayerGymMenu");
		PlayerGymMenuScript gym = root.GetComponent<PlayerGymMenuScript>();
		foreach (UILabel price in new[] { gym.buyStaminaLabel, gym.buyDefenceLabel, gym.buyStrengthLabel, gym.buyPassLabel, gym.buyKickLabel })
			price.transform.parent = Scenes.Child(root.transform, price.name + "Control").transform;
		return root;
	}
}

static class GameObjectExtensions
{
	public static GameObject Tagged(this GameObject g, string tag) { g.tag = tag; return g; }
}
