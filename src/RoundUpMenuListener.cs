/*
 * Shows the stats screen between halves or after a match. On start it fills team names, flags and
 * pass, attack and goal counts from GameStatsScript, swaps match music for menu music and hides
 * the HUD. It then decides from CoreGame.gameTime whether this is half time or full time and tells
 * AdManager which. The continue button either resumes the second half, restoring the HUD and match
 * audio, or opens the end-of-match menu for the current mode.
 */
using UnityEngine;

public class RoundUpMenuListener : MonoBehaviour {
    public UILabel totalPass;
    public UILabel totalAttacks;
    public UILabel totalGoals;
    public UILabel oTotalPass;
    public UILabel oTotalAttacks;
    public UILabel oTotalGoals;
	public UILabel  ownTeamLabel;
	public UILabel otherTeamLabel;
	public UISprite team1Flag;
	public UISprite team2Flag;
	public UILabel currentRoundLabel;
	/// <summary>
	/// Cached in Start so continue can reactivate it, because FindGameObjectWithTag does not find
	/// inactive objects.
	/// </summary>
	GameObject hud;
	/// <summary>
	/// Set once in Start and read by continueButtonClicked to choose which path to take.
	/// </summary>
	bool isHalfTime;
	
	// Use this for initialization
	void Start () {
		
		currentRoundLabel.text = "" + GameConstants.currentRound;
		team1Flag.spriteName = ControllerScript.team1Name;
		team2Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
		
		ownTeamLabel.text = ControllerScript.team1Name;
		otherTeamLabel.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
		// The team name doubles as the localization key, and reloading the language makes the
		// label show its translation.
		otherTeamLabel.GetComponent<UILocalize>().key = otherTeamLabel.text;
		Localization.LoadAndSelect(Localization.language);
	
        totalPass.text = "" + GameStatsScript.ownTeamPasses;
        totalAttacks.text = "" + GameStatsScript.ownTeamAttacks;
        totalGoals.text = "" + GameStatsScript.ownTeamGoals;
        oTotalPass.text = "" + GameStatsScript.otherTeamPasses;
        oTotalAttacks.text = "" + GameStatsScript.otherTeamAttacks;
        oTotalGoals.text = "" + GameStatsScript.otherTeamGoals;
		
		
		SoundEffectManager.instance.stopMatchBackgroundSound();
		SoundEffectManager.instance.playWhistleSound();
		SoundEffectManager.instance.playMenuBackgroundSound();
		
		
		hud = GameObject.FindGameObjectWithTag("HUD");
		
		if(hud != null)
		{
			hud.SetActive(false);
		}
		
		// A gameTime of 45 gives half time. Any value of 70 or more shows the summary.
		isHalfTime = CoreGame.gameTime < 70;
		if(isHalfTime)
		{		
			Time.timeScale = 1;
			currentRoundLabel.text = "half time";
			currentRoundLabel.GetComponent<UILocalize>().key = currentRoundLabel.text;
			Localization.LoadAndSelect(Localization.language);

			GameObject ad = GameObject.FindGameObjectWithTag("UI");
			if(ad!=null) {		
			    AdConstants.currentState = AdConstants.States.OnHalfSummaryMenu;
		    	ad.GetComponent<AdManager>().ChangeState();	
			}
		}else
		{
			currentRoundLabel.text = "summary";
			currentRoundLabel.GetComponent<UILocalize>().key = currentRoundLabel.text;
			Localization.LoadAndSelect(Localization.language);
			
			GameObject ad = GameObject.FindGameObjectWithTag("UI");
			if(ad!=null) {		
			    AdConstants.currentState = AdConstants.States.OnGameOver;
		    	ad.GetComponent<AdManager>().ChangeState();	
			}
		}
	}
	
	public void continueButtonClicked()
	{
		Time.timeScale = 1;
		if(isHalfTime)
		{			
			// The second half is set up on the main camera's CoreGame before this menu is
			// destroyed and the HUD returns.
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CoreGame>().SetupGameAfterHalf();
			Destroy(gameObject.transform.root.gameObject);
			if(hud != null)
			{
				hud.SetActive(true);
			}
			SoundEffectManager.instance.stopMenuBackgroundSound();
			SoundEffectManager.instance.playMatchBackgroundSound();
			SoundEffectManager.instance.playWhistleSound();
		}else
		{
			// A rate dialog appears once at least two matches are won, unless the user has already
			// rated.
			if(GameConstants.totalNumberOfMatchesWon() >= 2 && !ControllerScript.hasUserRatedApp())
			{
				Instantiate(Resources.Load("SubMenus/RateUsDialog"));
			}
			Debug.Log("game mode is " + GameModeManager.mode);
			// If the mode matches none of these four cases, no end menu opens, but this screen is
			// still destroyed.
			if(GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
			{				
				Instantiate(Resources.Load("SubMenus/QuickMatchEndMenuManager"));
			}
			else if(GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH)
			{			
				Instantiate(Resources.Load("SubMenus/KOMatchEndMenuManager"));
			}else if(GameConstants.mode ==  GameConstants.GameMode.WORLDCUP)
			{
				Instantiate(Resources.Load("SubMenus/WCMatchEndMenuManager"));
			}
			else if(GameConstants.mode ==  GameConstants.GameMode.LEAGUE)
			{
				Instantiate(Resources.Load("SubMenus/MatchEndMenu_Leaguae"));
			}
			Destroy(gameObject.transform.root.gameObject);		
		}		
	}
}
