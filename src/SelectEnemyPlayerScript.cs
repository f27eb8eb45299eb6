/*
 * Shows the coming opponent and lets the match start. Awake picks the opponent number playerNum
 * according to GameConstants.mode: quick match starts at 8 and shows the change buttons, while the
 * other listed modes take ControllerScript.team2. InstantiateEnemy writes the name, flag, rank and
 * enemy stat bars. The up and down buttons cycle playerNum over 1..8 and refresh the price and
 * localized name. Starting the match stores playerNum in ControllerScript.team2 before loading
 * gameplay, and the time buttons cycle the gameplay time factor over 1..6 through
 * ControllerScript.
 */
using UnityEngine;

public class SelectEnemyPlayerScript : MonoBehaviour {
	
	public UILabel team1Name;
	public UILabel team2Name;
	public GameObject buyButtonWidget;
	public UILabel playerPriceLabel;
	/// <summary>
	/// Opponent index, kept in 1..8 by the cycle buttons; 8 is the starting value for quick match.
	/// </summary>
	int playerNum = 8;
	public UISprite team1Flag;
	public UISprite team2Flag;
	public UILabel RankLabel;
	
	public UISlider staminaSlider;	
	public UISlider powerSlider;
	public UISlider defenseSlider;
	public UISlider quicknessSlider; 
	public UISlider passSlider;  
	public UISlider kickSlider;  
	
	public UILabel staminaVal;
	public UILabel powerVal;
	public UILabel defenseVal;
	public UILabel quicknessVal;
	
	public UILabel passVal;
	public UILabel kickVal;
	
	int randomAnimationCount;
	
	/// <summary>
	/// Unlock price for the current opponent, set by updateEnemyPrice and charged by
	/// buyButtonClicked.
	/// </summary>
	int playerPrice;
	
	public AudioClip swipeSound;
	public GameObject nextButton;
	public GameObject PlayerChangeButtons;
	
	public Material opponentsShortsMaterial;
	public UILabel timeLabel;
	// Use this for initialization
	void Awake () {
		GameConstants.loadMySelectedTeam();
		buyButtonWidget.SetActive(false);
		MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
		
			if(GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
			{
				PlayerChangeButtons.SetActive(true);
				playerNum = 8;
				
				
				
				// Awake performs the same key rebind and language reload as updateLanguage, for
				// the starting opponent.
				team2Name.text = ControllerScript.getTeamNameInt(playerNum);
				team2Name.GetComponent<UILocalize>().key = team2Name.text;
				Localization.LoadAndSelect(Localization.language);
				RankLabel.text = ""+playerNum;
				team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
				InstantiateEnemy();
			}
			else if(GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH){
				PlayerChangeButtons.SetActive(false);
				team2Name.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
				team2Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
				playerNum = ControllerScript.team2;
				team2Name.text = ControllerScript.getTeamNameInt(playerNum);
				team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
				

				InstantiateEnemy();
			}
			else if(GameConstants.mode == GameConstants.GameMode.WORLDCUP){
			
				PlayerChangeButtons.SetActive(false);
				Debug.Log("opp team:"+ControllerScript.getTeamNameInt(ControllerScript.team2));
				team2Name.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
				team2Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
				playerNum = ControllerScript.team2;
				team2Name.text = ControllerScript.getTeamNameInt(playerNum);
				team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
				

				InstantiateEnemy();
			}
			else if(GameConstants.mode == GameConstants.GameMode.LEAGUE){
				PlayerChangeButtons.SetActive(false);
				Debug.Log(" controller scipt team 2 is.  "+ControllerScript.team2);
				
				
				team2Name.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
				team2Flag.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
				playerNum = ControllerScript.team2;
				team2Name.text = ControllerScript.getTeamNameInt(playerNum);
				team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
				
				Debug.Log(" player number "+playerNum+" "+team2Name.text+"  "+team2Flag.spriteName);
				

				InstantiateEnemy();
			}
		
		
		
		team1Name.text = ControllerScript.team1Name;
		team1Flag.spriteName = ControllerScript.team1Name;
		// timeLabel holds the time factor as text, and increaseTime and decreaseTime parse it
		// back, so it must stay an integer string.
		timeLabel.text = ControllerScript.getGamePlayTimeFactor().ToString();
		
	}
	
	/// <summary>
	/// Switches on GameModeManager.mode, not the GameConstants.mode used in Awake. Only the
	/// quick-match branch writes playerNum into ControllerScript.team2.
	/// </summary>
	void InstantiateEnemy()
	{
		if(GameModeManager.mode == GameModeManager.GameMode.LEAGUE)
		{
			team2Name.text = ControllerScript.getTeamNameInt(playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
		{
			ControllerScript.team2 = playerNum;
			team2Name.text = ControllerScript.getTeamNameInt(playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
		}
		
		// The URU entry shows rank 9 instead of its index; every other team shows playerNum.
		if(team2Name.text=="URU")
		{
			RankLabel.text = "9";
		}
		else
		{
		RankLabel.text = ""+playerNum;
		}
		
		// Values come from the GameConstants enemy statics, and each bar shows value/100, so 70
		// gives 0.7.
		staminaVal.text = ""+GameConstants.ENEMY_SPEED_VALUE;
		powerVal.text = ""+GameConstants.ENEMY_ATTACK_VALUE;
		defenseVal.text = ""+GameConstants.ENEMY_DEFENCE_VALUE;
		quicknessVal.text = ""+GameConstants.ENEMY_QUICKNESS_VALUE;
		kickVal.text = ""+GameConstants.ENEMY_KICK_VALUE;
		
		staminaSlider.value = GameConstants.ENEMY_SPEED_VALUE/100f;
		powerSlider.value = GameConstants.ENEMY_ATTACK_VALUE/100f;
		defenseSlider.value = GameConstants.ENEMY_DEFENCE_VALUE/100f;
		quicknessSlider.value = GameConstants.ENEMY_QUICKNESS_VALUE/100f;
		kickSlider.value =  GameConstants.ENEMY_KICK_VALUE/100f;
		
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Steps playerNum down by one, wrapping from 1 to 8, then redraws the opponent, price and
	/// localized name.
	/// </summary>
	public void buttonUpClicked()
	{
		if(playerNum > 1)
		{
			playerNum--;
			InstantiateEnemy();
			updateEnemyPrice();
			updateLanguage();
		}
		else
		{
			playerNum = 8;
			
			updateEnemyPrice();
			InstantiateEnemy();
			updateLanguage();
		}
		
		if(playerNum != 8)
		{
			// Unlock state is stored under Opponent_ plus the index, for example Opponent_3;
			// opponent 8 takes the branch that hides the buy widget.
			if(GameConstants.isItemUnlocked("Opponent_"+playerNum))
			{
				buyButtonWidget.SetActive(false);
			}
			else
			{
				buyButtonWidget.SetActive(true);
			}
		}
		else
		{
			buyButtonWidget.SetActive(false);
		}
		buyButtonWidget.SetActive(false);
	}
	
	
	
	/// <summary>
	/// Steps playerNum up by one, wrapping from 8 to 1, with the same refresh and unlock check as
	/// buttonUpClicked.
	/// </summary>
	public void buttonDownClicked()
	{
		if(playerNum < 8)
		{
			playerNum++;
			InstantiateEnemy();
			updateEnemyPrice();
			updateLanguage();
		}
		else
		{
			playerNum = 1;
			
			updateEnemyPrice();
			InstantiateEnemy();
			updateLanguage();
		}
		if(playerNum != 8)
		{
			if(GameConstants.isItemUnlocked("Opponent_"+playerNum))
			{
				buyButtonWidget.SetActive(false);
			}
			else
			{
				buyButtonWidget.SetActive(true);
			}
		}
		else
		{
			buyButtonWidget.SetActive(false);
		}
		buyButtonWidget.SetActive(false);
	}
	
	public void updateTeam()
	{
		ControllerScript.team2 = playerNum;
		team2Name.text = ControllerScript.getTeamNameInt(playerNum);
		team2Flag.spriteName = ControllerScript.getTeamNameInt(playerNum);
		
	}
	
	/// <summary>
	/// Stores the chosen opponent before loading the gameplay scene, then removes the whole menu
	/// hierarchy.
	/// </summary>
	public void startMatchButtonClicked()
	{
		ControllerScript.team2 = playerNum;
		ControllerScript.LoadGamePlayScene();
		Destroy(transform.root.gameObject);
	}
	
	/// <summary>
	/// Reopens the menu matching GameConstants.mode; the current menu root is destroyed in every
	/// case, even when no mode matches.
	/// </summary>
	public void backButtonClicked()
	{
		
		if(GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
		{
			Instantiate(Resources.Load("Menus/MainMenu"));
		}
		else if(GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH)
		{
			Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
		}
		else if(GameConstants.mode == GameConstants.GameMode.LEAGUE)
		{
			Instantiate(Resources.Load("Menus/LeaguaeLevelsMenu"));
		}		
		else if(GameConstants.mode == GameConstants.GameMode.WORLDCUP)
		{
			Instantiate(Resources.Load("Menus/wcGroupStage"));
		}		
		Destroy(transform.root.gameObject);
	}
	
	/// <summary>
	/// Unlocks the current opponent if coins cover playerPrice. Otherwise it records the shortfall
	/// (a price of 500 with 320 coins gives 180), subscribes the confirm handler and opens the
	/// insufficient-coins dialog.
	/// </summary>
	public void buyButtonClicked()
	{
		if(GameConstants.getCoins() >= playerPrice)
		{
			GameConstants.updateCoins(GameConstants.getCoins()-playerPrice);
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
			
			GameConstants.unlockItem("Opponent_"+playerNum);
			buyButtonWidget.SetActive(false);
		}
		else
		{
			GameConstants.neededCoins = playerPrice - GameConstants.getCoins();
			InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
			InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
			AlertDialogManager.enableCloseButton = true;
			Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));			
		}
		
	}
	
	/// <summary>
	/// Unsubscribes itself on confirm, so each confirm removes one subscription.
	/// </summary>
	void  AlertDialogConfirmButtonClicked () {
		InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
		
	}
	
	void updateEnemyPrice () {
		// Prices are indexed by opponent number, so unlockEnemyPrice needs entries up to index 8.
		playerPrice = itemsPriceMenu.unlockEnemyPrice[playerNum];
		playerPriceLabel.text = ""+playerPrice;
	}
	
	void updateLanguage()
	{
		
		// Rebinds the name label's localization key to the raw team name just shown, then reloads
		// the active language so the label picks up its translation.
		team2Name.GetComponent<UILocalize>().key = team2Name.text;
		
		Localization.LoadAndSelect(Localization.language); 
	}
	
	/// <summary>
	/// Cycles the factor upward, wrapping from 6 to 1, saves it through
	/// ControllerScript.setGamePlayTimeFactor and echoes it to the label.
	/// </summary>
	public void increaseTime()
	{
		int factor = int.Parse(timeLabel.text);
		if(factor < 6)
		{
			factor++;
		}
		else
		{
			factor=1;
		}
		ControllerScript.setGamePlayTimeFactor(factor);
		timeLabel.text = ""+factor;
	}
	
	/// <summary>
	/// Downward counterpart of increaseTime: 1 wraps to 6.
	/// </summary>
	public void decreaseTime()
	{
		int factor = int.Parse(timeLabel.text);
		if(factor > 1)
		{
			factor--;
		}
		else
		{
			factor=6;
		}
		ControllerScript.setGamePlayTimeFactor(factor);
		timeLabel.text = ""+factor;
	}
}
