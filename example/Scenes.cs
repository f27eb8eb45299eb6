// The host's part that the engine's editor would hold: the scenes and prefabs of the example's path, built
// from the game's own scripts and widgets and wired as the inspector would. No game logic lives here.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>Registers the main menu and match scenes and the prefabs that they and their menus load.</summary>
	public static void Register()
	{
		EngineHost.RegisterScene("MainMenuScene", MainMenuScene);
		EngineHost.RegisterScene("Football_Match", MatchScene);
		EngineHost.RegisterPrefab("Menus/MainMenu", () => Menu<MainMenuListener>("MainMenu"));
		EngineHost.RegisterPrefab("SubMenus/VersusMenu3d", VersusMenu);
		EngineHost.RegisterPrefab("SubMenus/RoundUpMenu", () => Menu<RoundUpMenuListener>("RoundUpMenu"));
	}

	/// <summary>The versus screen, with the player panel beside the opponent.</summary>
	static GameObject VersusMenu()
	{
		GameObject root = Menu<SelectEnemyPlayerScript>("VersusMenu3d");
		Wire(Child(root.transform, "PlayerPanel").AddComponent<SetupMyPlayerValues>());
		return root;
	}

	/// <summary>A menu prefab: a root holding the script, its widgets wired as children.</summary>
	public static GameObject Menu<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject root = new GameObject(name);
		Wire(root.AddComponent<T>());
		return root;
	}

	/// <summary>
	/// Fills each public widget, object, material, sound or texture field that is still empty, as the
	/// inspector would: a child object named after the field carries the widget.
	/// </summary>
	public static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(script, Child(script.transform, f.Name));
			else if (t == typeof(UILabel)) f.SetValue(script, Widget<UILabel>(script.transform, f.Name));
			else if (t == typeof(UISprite) || t == typeof(UISlider)) f.SetValue(script, Widget(script.transform, f.Name, t));
			else if (t == typeof(Material) || t == typeof(AudioClip) || t == typeof(Texture))
				f.SetValue(script, Activator.CreateInstance(t));
		}
		return script;
	}

	public static GameObject Child(Transform parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent;
		return child;
	}

	/// <summary>A widget on a child object; labels can be localized.</summary>
	public static T Widget<T>(Transform parent, string name) where T : Component, new()
	{
		return (T)Widget(parent, name, typeof(T));
	}

	static Component Widget(Transform parent, string name, Type type)
	{
		GameObject child = Child(parent, name);
		if (type == typeof(UILabel)) child.AddComponent<UILocalize>();
		return child.AddComponent(type);
	}

	/// <summary>The sound, the header and the persistent ad panel, with the main menu over a 3D title.</summary>
	public static void MainMenuScene()
	{
		Services();
		new GameObject("MenuManager").AddComponent<MenuManager>();
		GameObject header = new GameObject("Header") { tag = "Header" };
		Wire(header.AddComponent<HeaderMenuListener>());
		GameObject title = new GameObject("Title");
		title.AddComponent<LocalizedTextMesh>().keyValue = "title";
		UnityEngine.Object.Instantiate(Resources.Load("Menus/MainMenu"));
	}

	/// <summary>
	/// What every scene holds: the sound manager and the ad panel, both kept across scenes. The sound manager
	/// of a later scene removes itself; the panel is left out where an earlier scene's panel is kept.
	/// </summary>
	public static void Services()
	{
		Wire(new GameObject("SoundEffectManager").AddComponent<SoundEffectManager>());
		if (GameObject.FindGameObjectWithTag("UI")) return;
		GameObject ui = new GameObject("AdPanel") { tag = "UI" };
		ui.AddComponent<AdUIHandling>();
		ui.AddComponent<AdManager>().interstitialUnitId = "example-interstitial";
	}

	/// <summary>
	/// The pitch, 60 long and 40 wide, with the user's team of four at -z attacking the goal at +z and the
	/// opponents' four mirrored; the ball, the keepers, the camera that runs the match, and the HUD.
	/// </summary>
	public static void MatchScene()
	{
		Services();
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 5, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CoreGame>();
		CameraScript cameraScript = camera.AddComponent<CameraScript>();

		GameObject ball = new GameObject("Ball") { tag = "Ball" };
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>().radius = 0.11f;
		ball.AddComponent<Ball>();
		cameraScript.target = ball.transform;

		Transform opponentsGoal = new GameObject("GoalPlayerTeam1").transform;
		opponentsGoal.position = new Vector3(0, 0, 30);
		Transform ownGoal = new GameObject("GoalOponentTeam").transform;
		ownGoal.position = new Vector3(0, 0, -30);
		Keeper("GoalKeeper_Opponent", 29.5f);
		Keeper("GoalKeeper", -29.5f);

		float[,] places = { { 0, 5 }, { -8, 12 }, { 8, 12 }, { 0, 20 } };
		for (int i = 0; i < 4; i++)
		{
			Player own = Player("PlayerTeam1", new Vector3(places[i, 0], 0, -places[i, 1]), opponentsGoal);
			Player other = Player("OponentTeam", new Vector3(places[i, 0], 0, places[i, 1]), ownGoal);
			if (i == 0)
			{
				cameraScript.ownPlayer = own.transform;
				Child(other.transform, "EnemyCameraFocus").tag = "EnemyCameraFocus";
			}
		}

		new GameObject("LevelManager").AddComponent<LevelManager>();
		Hud();
	}

	static void Keeper(string tag, float z)
	{
		GameObject keeper = new GameObject(tag) { tag = tag };
		keeper.transform.position = new Vector3(0, 0, z);
		keeper.AddComponent<GoalKeeper>();
	}

	/// <summary>A player model: animated, with a capsule, the running smoke and a head bone.</summary>
	public static Player Player(string tag, Vector3 position, Transform goal)
	{
		GameObject g = new GameObject(tag) { tag = tag };
		g.transform.position = position;
		g.AddComponent<Animation>();
		CapsuleCollider capsule = g.AddComponent<CapsuleCollider>();
		capsule.radius = 0.4f;
		capsule.height = 1.8f;
		capsule.center = new Vector3(0, 0.9f, 0);
		Child(g.transform, "Smoke").AddComponent<ParticleSystem>();
		Child(g.transform, "Bip001 Head").transform.localPosition = new Vector3(0, 1.7f, 0);
		Player player = Wire(g.AddComponent<Player>());
		player.initialPosition = position;
		player.goalPosition = goal;
		return player;
	}

	/// <summary>The match HUD, tagged "HUD", with its pulsing and flashing widgets.</summary>
	public static HUDMenu Hud()
	{
		GameObject root = new GameObject("HUD") { tag = "HUD" };
		HUDMenu hud = Wire(root.AddComponent<HUDMenu>());
		hud.RoundTime.gameObject.AddComponent<TweenScale>().enabled = false;
		hud.playerHeart.AddComponent<TweenScale>().enabled = false;
		hud.energyGainBtn.AddComponent<UISprite>();
		hud.energyGainBtn.AddComponent<TweenColor>().enabled = false;
		hud.staminaGainBtn.AddComponent<UISprite>();
		hud.staminaGainBtn.AddComponent<TweenColor>().enabled = false;
		hud.roundUpLabel.SetActive(false);
		return hud;
	}
}
