/// <summary>
/// Where the game is, for the AdManager to act on.
/// </summary>
public class AdConstants {
	public enum States {
		OnMainMenu,
		OnPlaying,
		OnPause,
		OnGameOver,
		OnHalfSummaryMenu,
		OnMoreGames
	}

	public static States currentState = States.OnMainMenu;
}
