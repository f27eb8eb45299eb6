/// <summary>
/// The mode being played, as the menus choose it.
/// </summary>
public class GameModeManager {
	public enum GameMode {
		QUICK_MATCH,
		SUDDEN_DEATH,
		WORLDCUP,
		LEAGUE
	}

	public static GameMode mode = GameMode.QUICK_MATCH;
}
