using UnityEngine;

/// <summary>
/// Which menu is open, and from where the sub menus were reached. On the main menu scene it also selects
/// the device's language when the menus start.
/// </summary>
public class MenuManager : MonoBehaviour {
	public enum MenuState {
		MAIN_MENU,
		CAREER_MENU,
		FIGHT_MENU,
		PLAYER_POSTCUSTOM_MENU,
		PLAYER_GYM_MENU,
		VERSUS_MENU,
		WORLDCUP_MENU,
		ACHIEVEMENT_MENU
	}

	public enum SubMenuState {
		MAIN_MENU,
		VERSUS
	}

	public static MenuState state;
	public static SubMenuState subState;

	void Awake () {
		GameConstants.getSystemLanguage ();
	}
}
