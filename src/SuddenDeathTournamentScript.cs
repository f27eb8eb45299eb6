/*
 * Builds the sudden-death tournament screen: it unlocks the slots already reached, highlights the
 * current one, fills eight opponent slots and picks the next opponent index in
 * ControllerScript.team2. A team2 of 0 marks the end of the run. Together with the stored winner
 * flag, it decides the message and what the Next button does: start the next match or offer a
 * reset through an alert dialog.
 */
using UnityEngine;

public class SuddenDeathTournamentScript : MonoBehaviour {
public UISprite[] flags;
	public GameObject[] locked;
	public UILabel[] playerNames;
	public UILabel message;
	public UILabel totalKOTeamsLabel;
	public GameObject cup;
 public GameObject nextBtn;
	public GameObject arrow;
	void Start () {
		cup.SetActive (false);
		GameConstants.LoadSuddenDeathTournament ();
		if (GameConstants.suddenDeathMatchNumber < 9) {
			// Match numbers count from 1, so match 3 unlocks slots 0 to 2 and highlights slot 2.
			for (int i = 0; i < GameConstants.suddenDeathMatchNumber; i++) {
				locked [i].SetActive (false);
			}
			iTween.ScaleTo (flags[GameConstants.suddenDeathMatchNumber-1].gameObject.transform.GetChild (0).gameObject, iTween.Hash ("x", 1.05f, "y", 1.05f, "z", 1.0f, "Time", 0.6f,"ignoretimescale",true,"EaseType","linear","looptype", "pingpong"));
			flags[GameConstants.suddenDeathMatchNumber-1].gameObject.transform.GetChild(0).gameObject.GetComponent<UISprite>().color = Color.yellow;
		} else {
			for (int i = 0; i < GameConstants.suddenDeathMatchNumber-1; i++) {
				locked [i].SetActive (false);
			}
		}
		// Slots are filled in reverse, slot 8 - i, so team 8 lands in slot 0 and team 1 in slot 7;
		// the player's own team is swapped for team 9.
		for (int i = 8; i >= 1; i--) {
			if (ControllerScript.team1Name != ControllerScript.getTeamNameInt (i)) {
				
				flags [Mathf.Abs (i - 8)].spriteName = ControllerScript.getTeamNameInt (i);
				playerNames [Mathf.Abs (i - 8)].text = ControllerScript.getTeamNameInt (i);
			} else {
				flags [Mathf.Abs (i - 8)].spriteName = ControllerScript.getTeamNameInt (9);
				playerNames [Mathf.Abs (i - 8)].text = ControllerScript.getTeamNameInt (9);
			}
			playerNames [Mathf.Abs (i - 8)].GetComponent<UILocalize> ().key = playerNames [Mathf.Abs (i - 8)].text;
			Localization.LoadAndSelect (Localization.language);
		}
			
		// The > 8 test comes first, so names are only read for slots 0 to 7. Otherwise the
		// opponent is the team in the current slot, e.g. with 8 total matches, match 3 gives 8 - 2
		// = 6, the team in slot 2; a substituted slot gives team 9.
		if (GameConstants.suddenDeathMatchNumber > 8 || playerNames [GameConstants.suddenDeathMatchNumber - 1].text != ControllerScript.getTeamNameInt (9)) {
			ControllerScript.team2 = (GameConstants.suddenDeathTotalMatches) - (GameConstants.suddenDeathMatchNumber - 1);
			} else {
				ControllerScript.team2 = 9;

			}

		// The winner flag defaults to 1 when it has never been saved.
		GameConstants.isSuddenMatchWinner = PlayerPrefs.GetInt ("isSuddenMatchWinner", 1);
		if (ControllerScript.team2 == 0 && GameConstants.isSuddenMatchWinner == 1) {
			message.text = "congratulations!!! you have knockout all the teams.";
			cup.SetActive (true);
		} else if(ControllerScript.team2 > 0 && GameConstants.isSuddenMatchWinner == 1){
			message.text = "knockout all the teams.";
		}else {
			message.text = "you are knocked out of the tournament. better luck next time";
		}
		// The number of teams knocked out equals the matches already cleared.
		totalKOTeamsLabel.text = ""+(GameConstants.suddenDeathMatchNumber-1);
		message.GetComponent<UILocalize> ().key = message.text;
		Localization.LoadAndSelect (Localization.language);

	}
	
	void Update () {
	
	}

	public void backButtonClicked(){
		MenuManager.state = MenuManager.MenuState.CAREER_MENU;
		Instantiate (Resources.Load ("Menus/CareerMenu"));
		Destroy (this.transform.root.gameObject);
		
	}
	public void nextButtonClicked(){
		print (ControllerScript.team2);
		// Next starts another match only while opponents remain and the last match was won;
		// otherwise it asks whether to reset.
		if (ControllerScript.team2 > 0 && GameConstants.isSuddenMatchWinner == 1) {
			Instantiate (Resources.Load ("SubMenus/VersusMenu3d"));
			Destroy (this.transform.root.gameObject);
		} else if(ControllerScript.team2 == 0 && GameConstants.isSuddenMatchWinner == 1){
			// The handler is removed before it is added, so pressing Next again before confirming
			// still adds it once.
			AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
			AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText = "reset the tournament? all changes will be lost.";
			AlertDialogManager.enableCloseButton = true;
			AlertDialogManager.shouldShowCoinWidget = false;
			Instantiate(Resources.Load("SubMenus/AlertDialog"));
		}else {
			AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
			AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			AlertDialogManager.descriptionText = "you lost the tournament. Do you want to reset current tournament?";
			AlertDialogManager.shouldShowCoinWidget = false;
			AlertDialogManager.enableCloseButton = true;
			Instantiate (Resources.Load ("SubMenus/AlertDialog"));
			
		}
	}
	private void AlertDialogConfirmButtonClicked(){
		Debug.Log("onclick Event recieved in button listener");
		//restart sudden death tournament
		GameConstants.SuddenDeathQuitAndResetStaticVariables ();
		restartSuddenDeathTournament ();
	}
	private void restartSuddenDeathTournament(){
		//restart sudden death tournament
		MenuManager.state = MenuManager.MenuState.CAREER_MENU;
		ControllerScript.LoadMainMenuScene ();
		// Unsubscribing after the reset stops the static event from holding this handler.
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
	}
}
