using UnityEngine;

/// <summary>
/// What the HUD and the camera read during a match: the half, the whole seconds left in it, and the camera
/// state. It fills the HUD's bars at the start and tops them up once after each purchase.
/// </summary>
public class LevelManager : MonoBehaviour {
	public enum GameCameraState {
		PLAYING,
		OWN_FOCUS,
		ENEMY_FOCUS,
		ROUND_BREAK,
		OWN_DEATH,
		ENEMY_DEATH
	}

	public static GameCameraState cameraState;
	public static LevelManager instance;
	public int currentRound = 1;
	public int currentSecond;
	HUDMenu hud;

	void Awake () {
		instance = this;
		cameraState = GameCameraState.PLAYING;
		GameConstants.playerLife = GameConstants.enemyLife = 100;
		GameConstants.playerStamina = GameConstants.enemyStamina = 100;
		GameConstants.canGetEnergy = GameConstants.canGetStamina = false;
		currentSecond = secondsLeft ();
	}

	void Start () {
		hud = FindObjectOfType (typeof(HUDMenu)) as HUDMenu;
	}

	void Update () {
		if (GameConstants.canGetEnergy) {
			GameConstants.playerLife = Mathf.Min (100, GameConstants.playerLife + GameConstants.getPlayerEnergy);
			GameConstants.canGetEnergy = false;
		}
		if (GameConstants.canGetStamina) {
			GameConstants.playerStamina = Mathf.Min (100, GameConstants.playerStamina + GameConstants.getPlayerStamina);
			GameConstants.canGetStamina = false;
		}
		int seconds = secondsLeft ();
		if (seconds == 0 && currentSecond > 0) {
			hud.playTimesUpAnimation ();
			if (currentRound == 1) {
				cameraState = GameCameraState.ROUND_BREAK;
			}
		}
		currentSecond = seconds;
	}

	/// <summary>
	/// A half is 45 match minutes, played in ControllerScript.getGamePlayTimeFactor() real minutes.
	/// </summary>
	int secondsLeft () {
		float minutesLeft = Mathf.Max (0, currentRound * 45 - CoreGame.gameTime);
		return Mathf.CeilToInt (minutesLeft / 45 * ControllerScript.getGamePlayTimeFactor () * 60);
	}
}
