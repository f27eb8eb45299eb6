/*
 * Holds the game's shared state as static fields and wraps PlayerPrefs keys for persisted
 * progress. Match code reads and writes the static stats, round points and flags directly. The
 * get/set and save/load helpers copy values between those statics and PlayerPrefs under fixed
 * string keys. World Cup and league progress goes through save and load pairs that also call
 * GameStorage for the team lists, and the load side restores only when its saved flag is 1. Reset
 * helpers clear in-memory lists and counters and write zeroed keys, and many setters call
 * PlayerPrefs.Save so a value is flushed at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Apart from the empty Start, every member is static, so callers use the class name and the values
/// live for the whole process across scene loads, not per instance.
/// </summary>
public class GameConstants : MonoBehaviour 
{
	//Staring life of the Player.
	//Helps in resetting the players stats after restarting the game via restart button.
	public static float enemyLife = 0f;
	public static float playerLife = 0f;
	public static float enemyStamina = 0f;
	public static float playerStamina = 0f;

	//Staring attack Power of the Player.
	//Helps in resetting the players stats after restarting the game via restart button.
	public static float PLAYER_ATTACK_VALUE;

	/// <summary>
	/// Running totals for the current match; clearAllValues sets both back to zero together with
	/// the per-round lists.
	/// </summary>
	public static float totalPlayerPoints = 0f;
	public static float totalAIPoints = 0f;

	public enum WinStatus
	{
		KO,
		POINTS,
		FORFIET,
		TIMEOUT,
		NONE
	}
	
	/// <summary>
	/// Never assigned here, so until match code sets it this holds default(WinStatus), the first
	/// member KO, not NONE.
	/// </summary>
	public static WinStatus winStatus;
		
	public static int TOTAL_NUMBER_OF_TEAMS = 5;
	
	public static int totRounds = 3;
	public static int totTime = 20;
	
	/// <summary>
	/// Starting stats; the PLAYER_ values below are overwritten by the gym getters, which fall back
	/// to 30 when no key is stored, so 70, 10 and 2 only hold until loadAllPlayerGymValues runs.
	/// </summary>
	public static float ENEMY_ATTACK_VALUE   = 60f;
	
	public static float PLAYER_DEFENCE_VALUE = 10f;
	public static float ENEMY_DEFENCE_VALUE  = 60f;
	
	public static float PLAYER_SPEED_VALUE = 70f;
	public static float ENEMY_SPEED_VALUE  = 20f;
	
	public static float ENEMY_QUICKNESS_VALUE  = 50f;
	

	public static float PLAYER_KICK_VALUE  = 2f;
	public static float ENEMY_KICK_VALUE  = 20f;

	public static int neededCoins;

	
	public static int currentRound = 1;

	/// <summary>
	/// One entry per round, kept in step with currentRound by match code; cleared in
	/// clearAllValues.
	/// </summary>
	public static List<float> plRoundPoints = new List<float>();
	public static List<float> aiRoundPoints = new List<float>();
 
    public static int getPlayerEnergy   = 20;	
	public static int getPlayerStamina    = 40 ;
	
	public static bool canGetEnergy = false;
	public static bool canGetStamina  = false;
	
	public static bool isRoundOver = false;
	public static bool canPlay = true;
	public static bool isGameEnded = false;
	public enum GameMode
	{
		QUICK_MATCH,
		SUDDEN_DEATH,
		WORLDCUP,
		LEAGUE,
		TUTORIAL
	}

	public enum Winner
	{
		PLAYER,
		AI,
		DRAW
	}

	/// <summary>
	/// Order matters: getSystemLanguage and saveMyLanguage store the index into this array under
	/// "MyLanguage", so reordering changes which language a saved index means.
	/// </summary>
	public static string[] lang = 
	{ 
		"ENGLISH", 
		"FRENCH", 
		"CHINESE", 
		"SPANISH", 
		"GERMAN", 
		"JAPANESE", 
		"RUSSIAN", 
		"ITALIAN" 
	};

		
				
	public static string beardName;
	public static string moustacheName;
	public static string hairName;
	public static string gloveName;
	public static string skinName;



	public static string OpponentPlayerName;
	public static string OpponentTeamName;
	public static int OpponentNumber;

	public static int isSuddenMatchWinner;


	public static int neededCoinsToBuyEnergy = 100;
	public static int neededCoinsToBuyStamina = 20;
	public static int suddenDeathTournamentEntryFees = 100;
	public static int suddenDeathMatchNumber = 1;
	public static int suddenDeathTotalMatches = 8;
	
	public static int coinsToRestartSuddenDeathMatch = 100;
	public static int coinsToWinSuddenDeathMatch = 20;
	public static int totalCoinEarnKOMatchWin  =  350;
	public static int coinsToLoseSuddenDeathMatch = 10;
	public static int coinsToWinSuddenDeathTournament = 100;

	
	/// <summary>
	/// Writes only to PlayerPrefs and does not call Save; the in-memory suddenDeathMatchNumber
	/// keeps its value until LoadSuddenDeathTournament reads the key back as 1.
	/// </summary>
	public static void SuddenDeathQuitAndResetStaticVariables()
	{
		PlayerPrefs.SetInt ("SuddenDeathMatchNumber", 1);
		PlayerPrefs.SetInt ("KO_Unlock", 0);

		isSuddenMatchWinner = 1;
		PlayerPrefs.SetInt ("isSuddenMatchWinner" , isSuddenMatchWinner);
	}
	
	public static void saveSuddenDeathTournament()
	{
		PlayerPrefs.SetInt("SuddenDeathMatchNumber",suddenDeathMatchNumber);
	}
	
	/// <summary>
	/// Falls back to 1 when no tournament was ever saved, matching the field's starting value.
	/// </summary>
	public static void LoadSuddenDeathTournament()
	{
		suddenDeathMatchNumber = PlayerPrefs.GetInt ("SuddenDeathMatchNumber", 1);
	}
	
	void Start ()
	{	
	}
	
	/// <summary>
	/// True only when the stored value is exactly 1; a missing key reads as 1, so ads show until
	/// disableAds or turnOffAds writes 0.
	/// </summary>
	public static bool shoudDisplayAds()
	{
		int value = PlayerPrefs.GetInt ("ADS_KEY", 1);
		if (value == 1)
			return true;
		return false;
	}
	
	public static void disableAds()
	{
		PlayerPrefs.SetInt ("ADS_KEY", 0);
		PlayerPrefs.Save ();
	}
	
	
	/// <summary>
	/// Uses the "KNOCKOUT" key, which is separate from the "KO_Unlock" key read by isKO_Unlocked.
	/// </summary>
	public static bool isKnockoutUnlocked()
	{
		int value = PlayerPrefs.GetInt ("KNOCKOUT", 0);
		if (value == 1)
			return true;
		return false;
	}
	
	public static void unlockKnockout()
	{
		PlayerPrefs.SetInt ("KNOCKOUT", 1);
		PlayerPrefs.Save ();
	}
	
	public static bool isTournamentUnlock()
	{
		int value = PlayerPrefs.GetInt ("TOURNAMENT", 0);
		if (value == 1)
			return true;
		return false;
	}
	public static void unLockTournament()
	{
		PlayerPrefs.SetInt ("TOURNAMENT", 1);
		PlayerPrefs.Save ();
	}


	/// <summary>
	/// Stores an absolute total, not a change, so a caller adding 50 coins to a balance of 500 must
	/// pass 550.
	/// </summary>
	public static void updateCoins(int coins)
	{
		PlayerPrefs.SetInt ("COINS_KEY", coins);
		PlayerPrefs.Save ();
	}
	public static int getCoins()
	{
		// A player with no saved balance starts at 500 coins.
		return PlayerPrefs.GetInt ("COINS_KEY",500);
	}
	
	public static void setBeard(string itemName)
	{
		PlayerPrefs.SetString ("Beard", itemName);		
		PlayerPrefs.Save ();
	}
	
	public static string getBeard()
	{
		return PlayerPrefs.GetString ("Beard", string.Empty);		
	}
	
	
	public static void setHair(string itemName)
	{
		PlayerPrefs.SetString ("Hairs", itemName);			
		PlayerPrefs.Save ();
	}
	
	public static string getHair()
	{
                return  PlayerPrefs.GetString ("Hairs", string.Empty);				
	}
	
	public static void setMoustache(string itemName)
	{
		PlayerPrefs.SetString ("Moustache", itemName);			
		PlayerPrefs.Save ();
	}
	public static string getMoustache()
	{
		return  PlayerPrefs.GetString ("Moustache", string.Empty);				
	}
	
	
	public static void setSkin(string itemName)
	{
		PlayerPrefs.SetString ("Skin", itemName);		
		PlayerPrefs.Save ();
	}
	
	
	
	/// <summary>
	/// Skin, gloves and shorts default to "1" and tattoo to "0", while beard, hair and moustache
	/// default to an empty string when never set.
	/// </summary>
	public static string getSkin()
	{
		return  PlayerPrefs.GetString ("Skin","1");
	}
	
	public static void setTattoo(string itemName)
	{
		PlayerPrefs.SetString ("Tattoo", itemName);			
		PlayerPrefs.Save ();
	}
	public static string getTattoo()
	{
		return  PlayerPrefs.GetString ("Tattoo","0");
	}
	
	public static void setGloves(string itemName)
	{
		PlayerPrefs.SetString ("Gloves", itemName);			
		PlayerPrefs.Save ();
	}
	public static string getGloves()
	{
		return  PlayerPrefs.GetString ("Gloves", "1");				
	}
	
	public static void setShorts(string itemName)
	{
		PlayerPrefs.SetString ("Shorts", itemName);
		PlayerPrefs.Save ();
	}
	public static string getShorts()
	{
		return  PlayerPrefs.GetString ("Shorts","1");
	}
	
	#region Gloves
	
	
	/// <summary>
	/// Integer key "gloves_" is separate from the string key "Gloves" used by setGloves and
	/// getGloves; default selection is 1.
	/// </summary>
	public static int getSelectedGloves()
	{
		int choosednumber=PlayerPrefs.GetInt("gloves_",1);
		return choosednumber;
	}
	
	
	public static void setSelectedGloves(int glovesNumber)
	{
		PlayerPrefs.SetInt("gloves_",glovesNumber);
		PlayerPrefs.Save();
	}
	
	#endregion
	
	#region Body
	
	public static int getSelectedBody()
	{
		int choosednumber = PlayerPrefs.GetInt("Body_",1);
		return choosednumber;
	}
	

	public static void setSelectedBody(int bodyNumber)
	{
		PlayerPrefs.SetInt("Body_",bodyNumber);
		PlayerPrefs.Save();
	}	
	#endregion

	#region WorldCup

		/// <summary>
		/// Constant, so it cannot change at run time, unlike the fee and reward values below.
		/// </summary>
		public const int wcTotalMatches = 3;
		public static int wcTournamentEntryFees = 150;
		public static int wcMatchWinPoints = 2;
		public static int wcMatchLosePoints = 0;
		public static int wcMatchDrawPoints = 1;
		public static int coinsEarnWCMatchWin = 20;
		public static int coinsEarnWCMatchLose = 0;
		public static int coinsEarnWCMatchDraw = 40;
		public static int totalCoinEarnWCMatchWin = 100;
		public static int coinsToRestartwcMatch = 100;
		public static int coinsToWinCup = 300;
		public static int coinsToLoseCup = 100;
		
		/// <summary>
		/// Progress counters persisted by wcSavetournamentStaticVariablesValue and reset to 0 by
		/// wcQuitAndResetStaticVariables.
		/// </summary>
		public static int wcMatchNumber = 0;
		public static int wcknockoutMatch = 0;
		public static int wctournamentSave = 0;
		
		public static ArrayList wcPlayingTeams = new ArrayList();
		public static ArrayList wcKOTeams = new ArrayList();
		public static ArrayList wcSFTeams = new ArrayList();
		public static ArrayList wcFinalTeams = new ArrayList();
		
		public static string tournamentOpponentTeam ;
		
		/// <summary>
		/// Writes nothing unless more than one team remains, so with 0 or 1 teams any earlier saved
		/// state stays untouched; otherwise it sets the "wcSave" flag that the loader checks,
		/// stores the counters, team lists and winning team, and flushes once at the end.
		/// </summary>
		public static void wcSavetournamentStaticVariablesValue()
		{
			if( wcPlayingTeams.Count > 1)
			{
				PlayerPrefs.SetInt ("wcSave", 1);
				PlayerPrefs.SetInt ("wcMatchNumber", wcMatchNumber);
				PlayerPrefs.SetInt ("wcKOMatchNumber" , wcknockoutMatch);
				GameStorage.wcSave (wcPlayingTeams);
				GameStorage.wcSFSave (wcSFTeams);
				GameStorage.wcFinalSave (wcFinalTeams);
				wcSaveWinningTeam ();
				
				PlayerPrefs.Save ();
			}
		}
		
		/// <summary>
		/// With no saved flag the statics keep their current values; with the flag set,
		/// wcPlayingTeams is emptied before the stored team lists are read back through
		/// GameStorage.
		/// </summary>
		public static void wcLoadtournamentStaticVariablesValue()
		{
			wctournamentSave = PlayerPrefs.GetInt ("wcSave", 0);
			if (wctournamentSave == 1)
			{
				wcPlayingTeams.Clear ();
				
				wcMatchNumber = PlayerPrefs.GetInt ("wcMatchNumber", 0);
				wcknockoutMatch = PlayerPrefs.GetInt ("wcKOMatchNumber",0);
				GameStorage.wcLoad ();
				GameStorage.wcSFLoad ();
				GameStorage.wcFinalLoad ();
				wcLoadWinningTeam ();
			}
		}
		
		/// <summary>
		/// Starts as QUICK_MATCH until a menu picks another mode.
		/// </summary>
		public static GameMode mode = GameMode.QUICK_MATCH;

		/// <summary>
		/// Never assigned here, so it holds default(Winner), which is PLAYER, until a match result
		/// sets it.
		/// </summary>
		public static Winner winner;
		
		/// <summary>
		/// Clears all four team lists and counters in memory and writes zeroed keys, including the
		/// World Cup unlock; PlayerPrefs.Save is not called, so the keys reach disk on the next
		/// save or on application quit.
		/// </summary>
		public static void wcQuitAndResetStaticVariables()
		{
			wcPlayingTeams.Clear ();
			wcSFTeams.Clear ();
			wcKOTeams.Clear();
			wcFinalTeams.Clear ();
			wcMatchNumber = 0;
			wctournamentSave = 0;
			wcknockoutMatch = 0;
			 
					
			PlayerPrefs.SetInt ("wcSave", 0);
			PlayerPrefs.SetInt ("wcMatchNumber", 0);
			PlayerPrefs.SetInt ("wcKOMatchNumber" , 0);
			PlayerPrefs.SetString ("WinningTeam", string.Empty);
			PlayerPrefs.SetInt ("WorldCupUnlock", 0);
		}
	#endregion 
	
	#region Player Gym Attributes
	
	/// <summary>
	/// Each gym setter stores the current static value; the matching getter returns nothing and
	/// instead assigns the stored value back to the static, with 30 when the key is missing.
	/// </summary>
	public static void setSpeed()
	{
		PlayerPrefs.SetFloat ("Speed", PLAYER_SPEED_VALUE);
	}
	public static void getSpeed()
	{
		PLAYER_SPEED_VALUE = PlayerPrefs.GetFloat ("Speed", 30);
	}
	
	public static void setDefence()
	{
		PlayerPrefs.SetFloat ("Defence", PLAYER_DEFENCE_VALUE);
	}
	public static void getDefence()
	{
		PLAYER_DEFENCE_VALUE = PlayerPrefs.GetFloat ("Defence", 30);
	}
	
	public static void setAttack()
	{
		PlayerPrefs.SetFloat ("Attack", PLAYER_ATTACK_VALUE);
	}
	public static void getAttack()
	{
		PLAYER_ATTACK_VALUE = PlayerPrefs.GetFloat ("Attack", 30);
	}
	public static void setPass()
	{
		
	}
	public static void getPass()
	{
				
	}
	public static void setKick()
	{
		PlayerPrefs.SetFloat ("Kick", PLAYER_KICK_VALUE);
	}
	
	public static void getKick()
	{
		PLAYER_KICK_VALUE = PlayerPrefs.GetFloat ("Kick", 30);
	}
	
	/// <summary>
	/// Called to restore every gym stat from PlayerPrefs at once; getPass has an empty body, so
	/// only speed, defence, attack and kick change.
	/// </summary>
	public static void loadAllPlayerGymValues()
	{
		getSpeed ();
		getDefence ();
		getAttack ();
		getPass ();
		getKick ();
	}
	#endregion
	
	/// <summary>
	/// Any key becomes unlocked by storing 1; isItemUnlocked treats a missing key as 0 and so as
	/// locked, and any value other than 1 also counts as locked.
	/// </summary>
	public static void unlockItem(string key)
	{
		PlayerPrefs.SetInt (key, 1);
		PlayerPrefs.Save ();
	}
	
	public static bool isItemUnlocked(string key)
	{
		int tmp = PlayerPrefs.GetInt(key, 0);
		if( tmp == 1 )
			return true;
					
		return false;
	}
	
	public static void wcUnlock(int unlock)
	{
		PlayerPrefs.SetInt("WorldCupUnlock" , unlock);
	}
	
	/// <summary>
	/// Returns the raw stored int rather than a bool; 0 when never set.
	/// </summary>
	public static int isWC_Unlocked()
	{
		return PlayerPrefs.GetInt ("WorldCupUnlock" , 0);
	}
	
	
	public static void koUnlock(int unlock)
	{
		PlayerPrefs.SetInt("KO_Unlock" , unlock);
	}
	
	/// <summary>
	/// Shares the "KO_Unlock" key that SuddenDeathQuitAndResetStaticVariables also writes to 0.
	/// </summary>
	public static int isKO_Unlocked()
	{
		return PlayerPrefs.GetInt ("KO_Unlock",0);
	}

	/// <summary>
	/// Compares the lower-cased system language name with each entry of lang; on a match it selects
	/// that language in Localization and saves its index. For example a French system gives
	/// "french", which matches lang[1], so Localization.language becomes "FRENCH" and "MyLanguage"
	/// becomes 1. With no match nothing changes and loadMyLanguage still returns its earlier value
	/// or 0.
	/// </summary>
	public static void getSystemLanguage()
	{
		Debug.Log (Application.systemLanguage);
		for(int cnt = 0; cnt < lang.Length;cnt++)
		{
			if(Application.systemLanguage.ToString().ToLower() == lang[cnt].ToLower())
			{
				Localization.language = Application.systemLanguage.ToString().ToUpper();
				Localization.LoadAndSelect(Localization.language);
				PlayerPrefs.SetInt ("MyLanguage" , cnt);
				Debug.Log ("matched...: " + Localization.language);
				
			}
		}
		
	}

	public static void saveMyLanguage(int myLanguage)
	{
		PlayerPrefs.SetInt ("MyLanguage" , myLanguage);		
	}
	
	/// <summary>
	/// Index into lang; 0 when never saved, which is ENGLISH.
	/// </summary>
	public static int loadMyLanguage()
	{
		return PlayerPrefs.GetInt ("MyLanguage" , 0);
	}

	/// <summary>
	/// Resets only the match scoring; currentRound, life and stamina are left for other code to
	/// reset.
	/// </summary>
	public static void clearAllValues()
	{
		plRoundPoints.Clear ();
		aiRoundPoints.Clear ();
		totalPlayerPoints = 0f;
		totalAIPoints = 0f;
	}
	
	/// <summary>
	/// Sound counts as on when the key was never written.
	/// </summary>
	public static bool isSoundOn()
	{
		if(1 == PlayerPrefs.GetInt("soundEnabled",1))
			return true;
		else
			return false;
	}

	/// <summary>
	/// Reads the same "ADS_KEY" as shoudDisplayAds and gives the same result.
	/// </summary>
	public static bool shouldDisplayAds()
	{
		int value = PlayerPrefs.GetInt("ADS_KEY",1);
		if( value == 1)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Same effect as disableAds: writes 0 to "ADS_KEY" and flushes.
	/// </summary>
	public static void turnOffAds()
	{
		PlayerPrefs.SetInt("ADS_KEY",0);	
		PlayerPrefs.Save();
	}
	

	
	#region WorldCup

	
	/// <summary>
	/// Called from wcSavetournamentStaticVariablesValue, which flushes PlayerPrefs afterwards;
	/// wcLoadWinningTeam restores it with an empty string when absent.
	/// </summary>
	public static void wcSaveWinningTeam()
	{
		PlayerPrefs.SetString ("WinningTeam" , winningTeamName);
	}
	
	public static void wcLoadWinningTeam()
	{
		winningTeamName = PlayerPrefs.GetString ("WinningTeam", string.Empty);		
	}
	
	public static string winningTeamName;
	#endregion

	/// <summary>
	/// Copies the selected team number and name from ControllerScript; loading falls back to team 1
	/// with an empty name.
	/// </summary>
	public static void saveMySelectedTeam()
	{
		PlayerPrefs.SetInt ("mySelectedTeam", ControllerScript.team1);
		PlayerPrefs.SetString ("myteamName", ControllerScript.team1Name);
	}
	
	public static void loadMySelectedTeam()
	{
		ControllerScript.team1 =  PlayerPrefs.GetInt ("mySelectedTeam", 1);
		ControllerScript.team1Name = PlayerPrefs.GetString ("myteamName", string.Empty);
	}

	/// <summary>
	/// Profile values default to an empty string when never set.
	/// </summary>
	public static string getPlayerName()
	{
		return PlayerPrefs.GetString ("playerName", string.Empty);
	}
	public static string getPlayerAge()
	{
		return  PlayerPrefs.GetString ("playerAge", string.Empty);
	}
	public static string getPlayerCountry()
	{
		return  PlayerPrefs.GetString ("playerCountry", string.Empty);
	}

	#region leaguae

	public static int coinsEarnLeaguaeMatchWin = 50;
	public static int coinsEarnLeaguaeMatchLose = 0; 
	public static int coinsEarnLeaguaeMatchDraw = 30;
	public static int leaguaeMatchWinPoints = 2;
	public static int leaguaeMatchLosePoints = 0;
	public static int leaguaeMatchDrawPoints = 1;
	public static int leaguaeSave = 0;
	public static int leaguaeEntryFees = 150;
	
	public static int coinsToWinLeaguae = 400;
	public static int coinsToLoseLeaguae = 50;
	
	public static int leaguaeMatchNumber = 0;
	/// <summary>
	/// Constant count of league matches; leaguaeMatchNumber tracks progress against it.
	/// </summary>
	public const int leaguaeTotalMatches = 9;
	
	public static ArrayList leaguaePlayingTeams = new ArrayList();
		
		

	/// <summary>
	/// Resets league progress in memory and in PlayerPrefs without calling Save.
	/// </summary>
	public static void leaguaeQuitAndResetStaticVariables()
	{
		leaguaePlayingTeams.Clear ();
		leaguaeMatchNumber = 0;
		leaguaeSave = 0;		 
		PlayerPrefs.SetInt ("leaguaeSave", 0);
		PlayerPrefs.SetInt ("leaguaeMatchNumber", 0);
	}

	

	/// <summary>
	/// Logs the team count and match number, then saves only when more than one team remains,
	/// setting the "leaguaeSave" flag that the loader requires.
	/// </summary>
	public static void SaveleaguaeStaticVariablesValue()
	{
		Debug.Log ( " save tournmanet values visitin team . " + leaguaePlayingTeams.Count + "   match number " + leaguaeMatchNumber);
		if( leaguaePlayingTeams.Count > 1)
		{
					
			PlayerPrefs.SetInt ("leaguaeSave", 1);
			PlayerPrefs.SetInt ("leaguaeMatchNumber", leaguaeMatchNumber);
			GameStorage.SaveLeaguae (leaguaePlayingTeams);
			PlayerPrefs.Save ();
		}
	}
	

	/// <summary>
	/// Does nothing unless "leaguaeSave" is 1; otherwise empties the team list before the stored
	/// teams are read back through GameStorage.
	/// </summary>
	public static void LoadleaguaeStaticVariablesValue()
	{
		leaguaeSave = PlayerPrefs.GetInt ("leaguaeSave", 0);
		if (leaguaeSave == 1) {
						leaguaePlayingTeams.Clear ();
			
						leaguaeMatchNumber = PlayerPrefs.GetInt ("leaguaeMatchNumber", 0);
						GameStorage.LoadLeaguae ();
				}
	}

	public static string leaguaeOpponentTeam ;

	public static void leaguaeUnlock(int unlock)
	{
		PlayerPrefs.SetInt("WorldCupUnlock" , unlock);
	}
	
	public static int isLeaguae_Unlocked()
	{
		return PlayerPrefs.GetInt ("WorldCupUnlock" , 0);
	}
	
		
	#endregion


	public static int totalNumberOfMatchesPlayed()
	{
		return PlayerPrefs.GetInt("MatchesPlayed",0);	
	}
	
	/// <summary>
	/// Read, increment, write: with no key the count starts at 0, so the first recorded match
	/// stores 1.
	/// </summary>
	public static void recordAMatchPlay()
	{
		int numberOfMatchesPlayed = totalNumberOfMatchesPlayed();
		numberOfMatchesPlayed++;
		PlayerPrefs.SetInt("MatchesPlayed", numberOfMatchesPlayed);	
		PlayerPrefs.Save();
	}
	
    public static int matchesNeedToUpgradeLevel =5;
	public static int coinsToUnlockStadium3 = 200;
	public static int coinsToUnlockStadium2 = 250;

	public static int totalNumberOfMatchesWon()
	{
		return PlayerPrefs.GetInt("MatchesWon",0);			
	}
	
	/// <summary>
	/// Increments and saves the win count, then submits the new total to the leaderboard; for
	/// example 4 stored wins become 5, and 5 is sent. The Google Play submission happens only while
	/// its connection state is STATE_CONNECTED.
	/// </summary>
	public static void recordAMatchWon()
	{
		int numberOfMatchesWon = totalNumberOfMatchesWon();
		numberOfMatchesWon++;		
		PlayerPrefs.SetInt("MatchesWon",numberOfMatchesWon);				
		PlayerPrefs.Save();
		ControllerScript.submitScoreToLeaderBoard (totalNumberOfMatchesWon (), "leaderboard_score");
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
		{
			SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.SubmitScore ("leaderboard_score", numberOfMatchesWon);
		}
	}

	public static void resetEverything()
	{
		SuddenDeathQuitAndResetStaticVariables ();
		wcQuitAndResetStaticVariables ();
		leaguaeQuitAndResetStaticVariables ();
		leaguaeUnlock (0);
		koUnlock (0);
		wcUnlock (0);
		PlayerPrefs.SetFloat ("Speed" , 30);
		PlayerPrefs.SetFloat ("Attack" , 30);
		PlayerPrefs.SetFloat ("Kick" , 30);
		updateCoins (1000);
		PlayerPrefs.SetString ("playerName" , string.Empty);
		PlayerPrefs.DeleteAll ();
	}

	public static void savePlayerShirt(int playerShirt)
	{
		PlayerPrefs.SetInt ("playerShirt", playerShirt);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Shirt and short selections default to 1 when never saved.
	/// </summary>
	public static int loadPlayerShirt()
	{
		return PlayerPrefs.GetInt ("playerShirt", 1);
	}

	public static void savePlayerShort(int playerShort)
	{
		PlayerPrefs.SetInt ("playerShort", playerShort);
		PlayerPrefs.Save ();
	}

	public static int loadPlayerShort()
	{
		return PlayerPrefs.GetInt ("playerShort", 1);
	}
	
	//Match Winning Coins
	public static int CoinsEarnQuickMatchWin = 40;
	public static int CoinsEarnQuickMatchLose = 20;
	public static int coinsEarnKnockoutWin = 50;
	public static int coinsEarnKnockoutLose = 20;
	public static int coinsToRestartKnockoutMatch = 99;
	
	
	public static int coinsEarntournamentMatchWin = 50;
	public static int coinsEarntournamentMatchLose = 20;
	public static int coinsEarntournamentMatchDraw = 30;
	
	public static string  INAPPKEY_REMOVEADS = "com.bulky.sports.disableads";
	public static string INAPPKEY_GERMANY_STADIUM = "ZalbeVel.PlayFootballMatch.GermanyStadium";
	public static string INAPPKEY_BRAZIL_STADIUM = "ZalbeVel.PlayFootballMatch.BrazilStadium";
	public static string FACEBOOK_SHARING_MESSAGE = "Street Fighter Boxing 3D. Love it https://itunes.apple.com/app/id";


	#region ConstantKeys

	public const string INAPPKEY_PILE_OF_COINS = "com.bulky.sports.pileofcoins";
	public const string INAPPKEY_BAG_OF_COINS = "com.bulky.sports.bagofcoins";
	public const string INAPPKEY_SACK_OF_COINS = "com.bulky.sports.sackofcoins";
	public const string INAPPKEY_PITCHER_OF_COINS = "com.bulky.sports.pitcherofcoins";
	public const string INAPPKEY_TRUNK_OF_COINS = "com.bulky.sports.trunkofcoins";

	public static string REMOVE_ADS_KEY = "REMOVE_ADS_KEY";

	#endregion


	#region google play service details
	public static int signupGooglePlayServices = 0;
	public static int getEmail = 0;
	#endregion	
	#region ShowComebackMessages

	/// <summary>
	/// 24 × 60 × 60 = 86400 seconds, one day.
	/// </summary>
	public static int comeBackMessageAfterSeconds = 24*60*60;
	public static string comeBackTitle;
	public static string[] comeBackMessages;
	
	public static int comeBackMessagesArraySize = 0;

	#endregion
	#region SocialShareConstants
			
		
		public static string storeAppID = string.Empty;
		
	public static int ratepopupRateMeAfter = 3;
	public static string ratepopupTitle = "a";
	public static string ratepopupMessage = "a";
	public static string ratepopupOkButtonText = "a";
	public static string ratepopupLaterButtonText = "a";
	public static string ratepopupMoreGamesButtonText = "a";
	public static string ratepopupUrl = "YOUR_APP_STORE_ID";
	public static string ratepopupMoreGamesUrl = string.Empty;
	public static string shareFacebook = string.Empty;
	public static string shareTwitter = string.Empty;
	public static string shareGooglePlus = string.Empty;
	public static string shareWebsite = string.Empty;
	
	
	#endregion
	public static bool isDev = true;

	public static bool isHalfTimeAnimationRunning = false;
	/// <summary>
	/// Starts at 2 and is shared by any code that reads or changes it.
	/// </summary>
	public static int perfectSnatchAvailableCount = 2;
	
	#region AnalyticsConstants


	
	public static string GoogleAnalyticsV4Key = string.Empty;
	#endregion
	#region twitter

		public const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
		public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";
	#endregion


    #region firstTimeGameOpening

	/// <summary>
	/// set Variable IsfirstTime
	/// </summary>
	public static bool isfirstTime = true;
	
	#endregion

}
