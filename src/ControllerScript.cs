/*
 * Static hub shared across scenes. Its fields carry match setup between menus and the match scene:
 * the two team numbers, names, and the tournament and end flags. Its methods load scenes behind a
 * loading overlay, read and write settings and counters kept in PlayerPrefs, and map team numbers
 * to three-letter codes. Writers call PlayerPrefs.Save right away, so a change persists even if
 * the app closes. getTeamNameInt also writes enemy strength values into GameConstants, so calling
 * it changes the opponent stats.
 */
using UnityEngine;
using UnityEngine.UI;


public class ControllerScript : MonoBehaviour {
	public static string myPlayerName = "";
	public static string tournamentPlayingTeam = "";
	public static bool isGameEnd = false;
	/// <summary>
	/// Team numbers as read by getTeamNameInt; team2 is the opponent set by the country buttons or
	/// by displayTutorial.
	/// </summary>
	public static int team1 = 0;
	public static int team2 = 0;
	public static string team1Name;
	public static int rateCount = 1;
	public static bool isTournament = false;
	public static bool sprintEnabled = false;
	/// <summary>
	/// One shared static array; a change made by any caller is seen by all.
	/// </summary>
	public static string[] getArrayOfTopPlayingTeams = {"FRA","CHI","ENG","COL","POR","BRA","GER","ESP","ARG"};
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void LoadGamePlayScene() {
        // Restores normal time speed in case a menu left it at 0, then spawns the loading overlay
        // and starts the asynchronous scene load.
        Time.timeScale = 1;
		Object.Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync("Football_Match");
    }
	
	
	public static void LoadMainMenuScene() {
        Time.timeScale = 1;
		Object.Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync("MainMenuScene");
    }
	
	public static void LoadVictoryMenuScene() {
        Time.timeScale = 1;
		Object.Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync("Victory Scene");
    }
	
	public static void displayTutorial() {
		// The tutorial always plays against team 1, whose code is BEL.
		team2 = 1;
		GameConstants.mode = GameConstants.GameMode.TUTORIAL;
		LoadGamePlayScene();
	}
	
	/// <summary>
	/// Builds a new array on each call, so callers may change it without affecting others.
	/// </summary>
	public static string[] getArrayOfTeams() {
		string[] arrayOfTeams = { "BEL" , "ARG" ,"ESP", "GER","BRA","POR", "COL", "ENG","URU","SUI","ECU","ITA","NED","RUS","WAL","CRO","HUN","TUR","MEX","RUS",
							"FRA", "CZE","SVK" ,"UKR", "IRE","USA" ,"IND" ,"PAK" , "INA" ,"SAU" ,"AUS" , "JPN" };
		return arrayOfTeams;
	}
	
	public static string[] getArrayOfPlayerNames() {
		string[] playerNames = { "Francious" , "Ali" ,"Jack" , "Shang" ,  "George" , "Ahmed" , "Angelo" , "Bruce" , "Craig" };
        return playerNames;
	}

	public static bool isFacebookSharingEnabled() {
		// A missing key defaults to 1, so sharing is on until turned off; any stored value other
		// than 1 reads as off.
		int newEnabled = PlayerPrefs.GetInt ("FacebookSharing", 1);
		if(newEnabled == 1) {
			return true;
		} else {		
			return false;
		}
	}
	
	/// <summary>
	/// Stores the flag as given; only 1 later reads as enabled.
	/// </summary>
	public static void toggleFacebookSharingOnOff(int flag) {
		PlayerPrefs.SetInt ("FacebookSharing", flag);
		PlayerPrefs.Save();
	}

	public static bool isSoundOn() {
		int newEnabled = PlayerPrefs.GetInt ("soundEnabled", 1);
		if(newEnabled == 1) {
			return true;
		} else {		
			return false;
		}
	}
	
	/// <summary>
	/// Needs SoundEffectManager.instance to exist, since the background music is started or stopped
	/// at once.
	/// </summary>
	public static void toggleSoundOnOff(bool shouldSoundEnabled) {
		if(shouldSoundEnabled) {
			PlayerPrefs.SetInt ("soundEnabled", 1);
			SoundEffectManager.instance.playMenuBackgroundSound ();
		} else {		
			PlayerPrefs.SetInt ("soundEnabled", 0);
			SoundEffectManager.instance.stopMenuBackgroundSound ();
		}
		
		PlayerPrefs.Save();
	}

	public static void userHasRatedApp() {
		PlayerPrefs.SetInt ("isAppRate", 1);
		PlayerPrefs.Save();
	}

	public static bool hasUserRatedApp() {
		int newEnabled = PlayerPrefs.GetInt ("isAppRate", 0);
		if(newEnabled == 1) {
			return true;
		} else {		
			return false;
		}
	}

	public static void submitScoreToLeaderBoard(int score, string leaderboard_key) {
	}

	public static void displayLeaderBoard(string leaderboard_key) {
	}

	public static int totalNumberOfMatchesPlayed() {
		return PlayerPrefs.GetInt ("MatchedPlayed", 0);

	}

	public static string getSocialSharingMessage() {
		return "wow";
	}

	public static int totalNumberOfMatchesWon() {
		return PlayerPrefs.GetInt ("MatchedWon", 0);
		
	}

	/// <summary>
	/// Read, increment and write back: 4 stored wins become 5.
	/// </summary>
	public static void recordAMatchWon() {
		int matchesWon = totalNumberOfMatchesWon ();
		matchesWon++;
		PlayerPrefs.SetInt ("MatchedWon", matchesWon);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Maps 1–33 to a code. For 1–8 it also sets enemy defence, speed, attack and kick, which fall
	/// from team 1 to team 8 while quickness rises. Numbers outside 1–33 return an empty string.
	/// </summary>
	public static string getTeamNameInt(int TeamNumber) {
		string name = "";
		// A number equal to team1 is replaced by 9 first: with team1 = 3, asking for 3 gives "URU"
		// and leaves enemy values unchanged. While team1 is still 0, an input of 0 also gives
		// "URU".
		if (TeamNumber == team1) {
			TeamNumber = 9;
		}
		switch (TeamNumber) {
		case 1:
			name = "BEL";
			GameConstants.ENEMY_DEFENCE_VALUE = 90;
			GameConstants.ENEMY_SPEED_VALUE = 90;
			GameConstants.ENEMY_ATTACK_VALUE = 90;
			GameConstants.ENEMY_QUICKNESS_VALUE = 40;
			GameConstants.ENEMY_KICK_VALUE = 100;
			break;
		case 2:
			name = "ARG";
			GameConstants.ENEMY_DEFENCE_VALUE = 80;
			GameConstants.ENEMY_SPEED_VALUE = 80;
			GameConstants.ENEMY_ATTACK_VALUE = 80;
			GameConstants.ENEMY_QUICKNESS_VALUE = 45;
			GameConstants.ENEMY_KICK_VALUE = 90;
			break;
		case 3:
			name = "ESP";
			GameConstants.ENEMY_DEFENCE_VALUE = 75;
			GameConstants.ENEMY_SPEED_VALUE = 70;
			GameConstants.ENEMY_ATTACK_VALUE = 70;
			GameConstants.ENEMY_QUICKNESS_VALUE = 50;
			GameConstants.ENEMY_KICK_VALUE = 80;
			break;
		case 4:
			name = "GER";
			GameConstants.ENEMY_DEFENCE_VALUE = 65;
			GameConstants.ENEMY_SPEED_VALUE = 60;
			GameConstants.ENEMY_ATTACK_VALUE = 60;
			GameConstants.ENEMY_QUICKNESS_VALUE = 55;
			GameConstants.ENEMY_KICK_VALUE = 70;
			break;
		case 5:
			name = "BRA";
			GameConstants.ENEMY_DEFENCE_VALUE = 55;
			GameConstants.ENEMY_SPEED_VALUE = 50;
			GameConstants.ENEMY_ATTACK_VALUE = 50;
			GameConstants.ENEMY_QUICKNESS_VALUE = 60;
			GameConstants.ENEMY_KICK_VALUE = 60;
			break;
		case 6:
			name = "POR";
			GameConstants.ENEMY_DEFENCE_VALUE = 45;
			GameConstants.ENEMY_SPEED_VALUE = 40;
			GameConstants.ENEMY_ATTACK_VALUE = 40;
			GameConstants.ENEMY_QUICKNESS_VALUE = 65;
			GameConstants.ENEMY_KICK_VALUE = 60;
			break;
		case 7:
			name = "COL";
			GameConstants.ENEMY_DEFENCE_VALUE = 35;
			GameConstants.ENEMY_SPEED_VALUE = 30;
			GameConstants.ENEMY_ATTACK_VALUE = 30;
			GameConstants.ENEMY_QUICKNESS_VALUE = 70;
			GameConstants.ENEMY_KICK_VALUE = 55;
			break;
		case 8:
			name = "ENG";
			GameConstants.ENEMY_DEFENCE_VALUE = 25;
			GameConstants.ENEMY_SPEED_VALUE = 20;
			GameConstants.ENEMY_ATTACK_VALUE = 20;
			GameConstants.ENEMY_QUICKNESS_VALUE = 75;
			GameConstants.ENEMY_KICK_VALUE = 50;
			break;
		// From 9 on only the name changes; the enemy values keep whatever was set last.
		case 9:
			name = "URU";
			break;
		case 10:
			name = "SUI";
			break;
		case 11:
			name = "ECU";
			break;
		case 12:
			name = "ITA";
			break;
		case 13:
			name = "NED";
			break;
		case 14:
			name = "RUS";
			break;
		case 15:
			name = "WAL";
			break;
		case 16:
			name = "CRO";
			break;
		case 17:
			name = "HUN";
			break;
		case 18:
			name = "TUR";
			break;
		case 19:
			name = "BIH";
			break;
		case 20:
			name = "MEX";
			break;
		case 21:
			name = "RUS";
			break;
		case 22:
			name = "FRA";
			break;
		case 23:
			name = "CZE";
			break;
		case 24:
			name = "SVK";
			break;
		case 25:
			name = "UKR";
			break;
		case 26:
			name = "IRE";
			break;
		case 27:
			name = "USA";
			break;
		case 28:
			name = "IND";
			break;
		case 29:
			name = "PAK";
			break;
		case 30:
			name = "INA";
			break;
		case 31:
			name = "SAU";
			break;
		case 32:
			name = "AUS";
			break;
		case 33:
			name = "JPN";
			break;
		}
		return name;
	}

	public static void setGamePlayTimeFactor(int factor) {
		PlayerPrefs.SetInt ("GamePlayTimeCounter", factor);
		PlayerPrefs.Save();
	}
	
	public static int getGamePlayTimeFactor() {
		// Defaults to 3 when never set.
		return PlayerPrefs.GetInt ("GamePlayTimeCounter", 3);
	}


	public static bool isEveryPlayOn() {
		// Same default-on rule as the sharing flag.
		int everyEnabled = PlayerPrefs.GetInt ("isEveryPlayOn", 1);
		if(everyEnabled == 1) {
			return true;
		} else {		
			return false;
		}
	}
	
	public static void toggleisEveryPlayOnOff(int flag) {
		PlayerPrefs.SetInt ("isEveryPlayOn", flag);
		PlayerPrefs.Save();
	}
}
