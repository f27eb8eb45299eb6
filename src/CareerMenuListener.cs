/*
 * Drives the career menu: on start it loads the saved progress of three modes (knock-out, world
 * cup, league), shows it as slider fractions and "played/total" labels, and shows each progress
 * widget only when that mode's unlock flag is 1. Each mode button does one of two things. If the
 * mode is unlocked, it opens that mode's menu at once. If not, it hooks a purchase handler to the
 * shared static confirm event of the entry-fee dialog and spawns that dialog. The handler either
 * charges the fee and opens the mode, or spawns an insufficient-coins dialog, and unhooks itself
 * in both cases. Opening any other menu replaces this one by destroying its root object.
 */
using UnityEngine;

public class CareerMenuListener : MonoBehaviour {
	/// <summary>
	/// Knock-out slider; Start sets it to a 0–1 fraction of matches played over total matches.
	/// </summary>
	public UISlider KOMatchProgress;
	public UISlider wcMatchprogress;
	public UISlider wcLeaguaeProgress;
	public UILabel totalKOteamsLabel;
	public UILabel wcTotalMatchesPlayedLabel;
	public UILabel leaguaeTotalMatchesPlayedLabel;
	/// <summary>
	/// Progress widgets, toggled once in Start by the matching unlock flag.
	/// </summary>
	public GameObject KoProgressWidget;
	public GameObject WcProgressWidget;
	public GameObject LeaguaeProgressWidget;

	// Use this for initialization
	void Start () {
		MenuManager.state = MenuManager.MenuState.CAREER_MENU;
		// Each Load call fills the static tournament values read right after it, so it must come
		// before them.
		GameConstants.LoadSuddenDeathTournament ();
		// The stored match number is one ahead of the played count shown here:
		// suddenDeathMatchNumber 3 with 8 total gives 2/8, a value of 0.25 and the label "2/8".
		// Using a float local keeps the division from truncating to 0.
		float current = GameConstants.suddenDeathMatchNumber-1;
		KOMatchProgress.value =  current/GameConstants.suddenDeathTotalMatches;
		print ("KOMatchProgress.value: "+KOMatchProgress.value);
		totalKOteamsLabel.text = "" + (GameConstants.suddenDeathMatchNumber-1) + "/" + GameConstants.suddenDeathTotalMatches;
		GameConstants.wcLoadtournamentStaticVariablesValue ();
		// World-cup progress adds group matches and knock-out matches against a fixed total of 5:
		// 2 + 1 gives 0.6 and "3/5", with "f0" printing no decimals.
		float wcMatchesPlayed = GameConstants.wcMatchNumber + GameConstants.wcknockoutMatch;
		wcMatchprogress.value = wcMatchesPlayed / 5;
		wcTotalMatchesPlayedLabel.text =  wcMatchesPlayed.ToString("f0") + "/5";
		GameConstants.LoadleaguaeStaticVariablesValue ();
		// League progress uses the same minus-one rule as the knock-out count: match number 5 of
		// 10 gives 0.4 and "4/10".
		float leaguaeMatchesPlayed = GameConstants.leaguaeMatchNumber - 1;
		wcLeaguaeProgress.value = leaguaeMatchesPlayed / GameConstants.leaguaeTotalMatches;
		leaguaeTotalMatchesPlayedLabel.text = "" + (GameConstants.leaguaeMatchNumber- 1 ) + "/" + GameConstants.leaguaeTotalMatches;


		//setting progress widget to active or inactive
		if(GameConstants.isKO_Unlocked () == 1) {
			KoProgressWidget.SetActive(true);
		} else {
			KoProgressWidget.SetActive(false);
		}
		if(GameConstants.isWC_Unlocked () == 1) {
			WcProgressWidget.SetActive(true);
		} else {
			WcProgressWidget.SetActive(false);
		}
		if(GameConstants.isLeaguae_Unlocked () == 1) {
			LeaguaeProgressWidget.SetActive(true);
		} else {
			LeaguaeProgressWidget.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void KnockOutButtonClicked() {
		if(GameConstants.isKO_Unlocked () == 1) {
			// Two separate static mode fields are set together; the unlock handler sets the same
			// pair.
			GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
			GameModeManager.mode = GameModeManager.GameMode.SUDDEN_DEATH;
			Object.Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
			// Destroying the root removes the whole career menu hierarchy once the new menu is
			// spawned.
			Destroy(transform.root.gameObject);
		} else {
			// KOUnlockMethodCalled removes itself on both outcomes and is removed before it is
			// added, so it handles a single confirm however often the button is pressed.
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= KOUnlockMethodCalled;
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked += KOUnlockMethodCalled;
			// The dialog's static strings are filled before the dialog is spawned, so they are in
			// place when it starts.
			MatchFeeDialogListener.descriptionText = ""+GameConstants.suddenDeathTournamentEntryFees;
			MatchFeeDialogListener.winningPrizeValue = ""+GameConstants.coinsToWinSuddenDeathTournament;
			MatchFeeDialogListener.rewardValue =  "" + GameConstants.totalCoinEarnKOMatchWin;
			MatchFeeDialogListener.enableCloseButton = true;
			Object.Instantiate(Resources.Load("SubMenus/EntryFeeDialog"));
		}
	}

	/// <summary>
	/// Runs when the entry-fee dialog is confirmed for knock-out. With enough coins it deducts the
	/// fee, refreshes the header coin display, stores the unlock and opens the tournament menu. The
	/// refresh expects an object tagged Header that carries a HeaderMenuListener.
	/// </summary>
	private void KOUnlockMethodCalled() {
		if(GameConstants.getCoins () >= GameConstants.suddenDeathTournamentEntryFees) {
			GameConstants.updateCoins (GameConstants.getCoins () - GameConstants.suddenDeathTournamentEntryFees);            
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();
			GameConstants.koUnlock (1);
			GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
			GameModeManager.mode = GameModeManager.GameMode.SUDDEN_DEATH;
			Object.Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
			Destroy(transform.root.gameObject);
			// Unity's Destroy takes effect at the end of the frame, so this unhook still runs
			// after the call above.
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= KOUnlockMethodCalled;
		} else {
			// Shortfall passed to the insufficient-coins dialog: a fee of 500 with 320 coins gives
			// 180.
			GameConstants.neededCoins = GameConstants.suddenDeathTournamentEntryFees - GameConstants.getCoins ();
			InsufficientAmountDialogListener.descriptionText = "Insufficient Coins";  
			Object.Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= KOUnlockMethodCalled;
		}
	}

	public void ChampionShipButtonClicked() {
		if(GameConstants.isWC_Unlocked () == 1) {
			GameConstants.mode = GameConstants.GameMode.WORLDCUP;
			GameModeManager.mode = GameModeManager.GameMode.WORLDCUP;
			// Unlike the knock-out path, the world-cup path also switches the menu state.
			MenuManager.state = MenuManager.MenuState.WORLDCUP_MENU;
			Object.Instantiate(Resources.Load("Menus/wcGroupStage"));
			Destroy(transform.root.gameObject);
		} else {
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= wcUnlockMethodCalled;
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked += wcUnlockMethodCalled;
			MatchFeeDialogListener.descriptionText = ""+GameConstants.wcTournamentEntryFees;
			MatchFeeDialogListener.winningPrizeValue = ""+GameConstants.coinsToWinCup;
			MatchFeeDialogListener.rewardValue =  "" + GameConstants.totalCoinEarnWCMatchWin;
			MatchFeeDialogListener.enableCloseButton = true;
			Object.Instantiate(Resources.Load("SubMenus/EntryFeeDialog"));
		}
	}

	private void wcUnlockMethodCalled() {
		if(GameConstants.getCoins () >= GameConstants.wcTournamentEntryFees) {
			GameConstants.updateCoins (GameConstants.getCoins () - GameConstants.wcTournamentEntryFees); 			
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener>().updateCoins();
			GameConstants.wcUnlock(1);
			GameConstants.mode = GameConstants.GameMode.WORLDCUP;
			GameModeManager.mode = GameModeManager.GameMode.WORLDCUP;
			MenuManager.state = MenuManager.MenuState.WORLDCUP_MENU;
			Object.Instantiate(Resources.Load("Menus/wcGroupStage"));
			Destroy(transform.root.gameObject);
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= wcUnlockMethodCalled;
		} else {
			GameConstants.neededCoins = GameConstants.wcTournamentEntryFees - GameConstants.getCoins ();
			InsufficientAmountDialogListener.descriptionText = "Insufficient Coins";  
			Object.Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= wcUnlockMethodCalled;
		}
	}

	/// <summary>
	/// League counterpart of KOUnlockMethodCalled, using the league fee and the league unlock flag.
	/// </summary>
	private void LeaguaeUnlockMethodCalled() {
		if(GameConstants.getCoins () >= GameConstants.leaguaeEntryFees) {
			GameConstants.updateCoins (GameConstants.getCoins () - GameConstants.leaguaeEntryFees);            
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();
			GameConstants.leaguaeUnlock (1);
			GameConstants.mode = GameConstants.GameMode.LEAGUE;
			GameModeManager.mode = GameModeManager.GameMode.LEAGUE;
			Object.Instantiate(Resources.Load("Menus/LeaguaeLevelsMenu"));
			Destroy(transform.root.gameObject);
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= LeaguaeUnlockMethodCalled;
		} else {
			GameConstants.neededCoins = GameConstants.leaguaeEntryFees - GameConstants.getCoins ();
			InsufficientAmountDialogListener.descriptionText = "Insufficient Coins";  
			Object.Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= LeaguaeUnlockMethodCalled;
		}
	}

	public void LeaguaeButtonClicked() {
		if(GameConstants.isLeaguae_Unlocked () == 1) {
			GameConstants.mode = GameConstants.GameMode.LEAGUE;
			GameModeManager.mode = GameModeManager.GameMode.LEAGUE;
			Object.Instantiate(Resources.Load("Menus/LeaguaeLevelsMenu"));
			Destroy(transform.root.gameObject);
		} else {
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= LeaguaeUnlockMethodCalled;
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked += LeaguaeUnlockMethodCalled;
			MatchFeeDialogListener.descriptionText = ""+GameConstants.leaguaeEntryFees;
			MatchFeeDialogListener.winningPrizeValue = ""+GameConstants.coinsToWinLeaguae;
			// The league dialog gets an empty reward value; only the fee and winning prize are
			// filled.
			MatchFeeDialogListener.rewardValue =  "";
			MatchFeeDialogListener.enableCloseButton = true;
			Object.Instantiate(Resources.Load("SubMenus/EntryFeeDialog"));
		}
	}

	/// <summary>
	/// Returns to the main menu by spawning its prefab and destroying this menu's root.
	/// </summary>
	public void BackButtonClicked() {
		Object.Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);
	}
}
