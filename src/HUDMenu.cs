/*
 * Drives the in-match HUD: each frame it copies life, stamina, round and timer values from shared
 * game state into bars and labels, and switches warning tweens on or off. When the player's life
 * or stamina is low, the gain buttons open a purchase panel that pauses the game by setting the
 * time scale to zero. Buying or continuing slides the panel back out and restores normal time.
 * Panel slides ignore the time scale so they still animate while paused.
 */
using UnityEngine;

public class HUDMenu : MonoBehaviour {
	public UISlider enemyLifeBar;
	public UISlider playerLifeBar;
	public UISlider enemySBar;
	public UISlider playerSBar;
	public UILabel RoundTime;
	public UILabel enemyNameLabel;
	public UILabel playerNameLabel;
	public UILabel roundNumberHUDLabel;
	public UILabel totalCoinsLabel;
	/// <summary>
	/// Static copies of the four stats, refreshed in every Update before the bars are set.
	/// </summary>
	public static float eLife;
	public static float pLife;
	public static float eStamina;
	public static float pStamina;
	public UISprite enemyFlag;
	public UISprite userFlag;
	public GameObject playerHeart;
	public GameObject energyGainBtn;
	public GameObject staminaGainBtn;
	public GameObject totalCoinsWidget;
	public GameObject roundUpLabel;
	public  GameObject energyWidget;
	public  GameObject staminaWidget;
	public GameObject continueButtonWidget;

	void Start () {
		totalCoinsWidget.SetActive(false);
		continueButtonWidget.SetActive(false);
		print ("Team-2: "+ControllerScript.team2);
		enemyFlag.spriteName = ControllerScript.getTeamNameInt (ControllerScript.team2);	
		userFlag.spriteName =ControllerScript.team1Name;	
		playerNameLabel.text = GameConstants.getPlayerName ();	
		enemyNameLabel.text = ControllerScript.getTeamNameInt (ControllerScript.team2);
		// The displayed team name doubles as the localization key, and reloading the language
		// applies it.
		enemyNameLabel.GetComponent<UILocalize>().key = enemyNameLabel.text;
		Localization.LoadAndSelect (Localization.language);	
			
		enemyLifeBar.value = 1.0f;
		playerLifeBar.value = 1.0f;
		enemySBar.value = 1.0f;
		playerSBar.value = 1.0f;
	}
	void Awake () {
	}
	void Update () {
		//show corresponding number of rounds
		if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH)
		{
			roundNumberHUDLabel.text = ""+LevelManager.instance.currentRound;
		}
		else 
		{
			// Outside sudden death the round is shown against the total, e.g. round 3 of 5 reads
			// "3 / 5".
			roundNumberHUDLabel.text = ""+LevelManager.instance.currentRound+" / "+GameConstants.totRounds;
		}
		RoundTime.text = ""+LevelManager.instance.currentSecond;
		//round animation start on <10 sec left.
		if (LevelManager.instance.currentSecond != 0) {
			if (LevelManager.instance.currentSecond < 10) {
				RoundTime.GetComponent<TweenScale>().enabled = true;
			} else {
				RoundTime.GetComponent<TweenScale>().enabled = false;
			}
			// Stamina below 50 pulses the heart and flashes the stamina button; at 50 or more the
			// colour tween is reset before it is disabled, so the button is left in its starting
			// colour.
			if(GameConstants.playerStamina<50){
				playerHeart.GetComponent<TweenScale>().enabled = true;
				staminaGainBtn.GetComponent<TweenColor>().enabled = true;
				staminaGainBtn.GetComponent<TweenColor>().Play();
			}
			else{
				playerHeart.GetComponent<TweenScale>().enabled = false;
				staminaGainBtn.GetComponent<TweenColor>().ResetToBeginning();
				staminaGainBtn.GetComponent<TweenColor>().enabled = false;
			}
			if(GameConstants.playerLife<30){
				energyGainBtn.GetComponent<TweenColor>().enabled = true;
			}
			else{
				energyGainBtn.GetComponent<TweenColor>().ResetToBeginning();
				energyGainBtn.GetComponent<TweenColor>().enabled = false;
			}
		}
		eLife = GameConstants.enemyLife;
		// Stats are on a 0 to 100 scale, so dividing by 100 gives the slider fill, e.g. a life of
		// 45 fills 0.45.
		enemyLifeBar.value = eLife / 100;
		
		pLife = GameConstants.playerLife;
		playerLifeBar.value = pLife / 100;
		
		eStamina = GameConstants.enemyStamina;
		enemySBar.value = eStamina / 100;
		
		pStamina = GameConstants.playerStamina;
		playerSBar.value = pStamina / 100;
	}
	public void playTimesUpAnimation(){
		roundUpLabel.SetActive (true);
		// Scales the label up over 0.7 s, then calls hideTimesUpLabel on this object when the
		// tween completes.
		iTween.ScaleTo (roundUpLabel.gameObject, iTween.Hash ("x", 1, "y", 1, "z", 1, "Time", 0.7f, "oncompletetarget", this.gameObject, "oncomplete", "hideTimesUpLabel"));
	}
	public void hideTimesUpLabel(){
		roundUpLabel.SetActive (false);
		// Shrinks the now hidden label back to zero after a 0.5 s delay, so the next call grows it
		// from nothing.
		iTween.ScaleTo (roundUpLabel.gameObject, iTween.Hash ("x", 0, "y", 0, "z", 0, "Time", 0.1f, "delay",0.5f));
	}
	public void energyButton(){
		// Adds 5 directly, without spending coins.
		GameConstants.playerLife += 5;
	
	}
	public void staminaButton(){
		GameConstants.playerStamina += 5;
	}
	public void energyGainButtonClicked(){
		// A zero time scale means a purchase panel is already open, so clicks are ignored until it
		// closes.
		if (Time.timeScale != 0) {
			if (GameConstants.playerLife < 30){
				totalCoinsWidget.SetActive (true);
				totalCoinsLabel.text = ""+GameConstants.getCoins ();
				continueButtonWidget.SetActive (true);
				// The stamina gain button stays hidden while this panel is open and is shown again
				// by energyBuyButton or continueButton.
				staminaGainBtn.SetActive (false);
				Time.timeScale = 0;
				iTween.MoveTo (energyWidget, iTween.Hash ("x", 0, "y", 0, "z", 0, "Time", 1f, "ignoretimescale", true, "isLocal", true, "EaseType", "easeOutBounce"));
			}
				
		
		}
	}
	public void energyBuyButton(){
		if (GameConstants.getCoins() >= GameConstants.neededCoinsToBuyEnergy) {
			GameConstants.updateCoins(GameConstants.getCoins()- GameConstants.neededCoinsToBuyEnergy);
			// The purchase only sets canGetEnergy; life itself is not changed here.
			GameConstants.canGetEnergy =  true;
			continueButtonWidget.SetActive (false);
			iTween.MoveTo (energyWidget, iTween.Hash ("x", 151, "y", 0, "z", 0,  "delay", 0.01f, "Time", 1f, "ignoretimescale", true, "isLocal", true, "EaseType", "easeOutBounce"));
			Time.timeScale = 1;
			staminaGainBtn.SetActive (true);
			totalCoinsWidget.SetActive (false);
			totalCoinsLabel.text = ""+GameConstants.getCoins ();
		} else {
			InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
			// The shortfall is stored for the dialog, e.g. a cost of 50 with 30 coins gives 20.
			GameConstants.neededCoins = GameConstants.neededCoinsToBuyEnergy - GameConstants.getCoins ();
			Instantiate (Resources.Load ("SubMenus/InsufficientAmoutDialog"));
		}
	}
	public void staminaGainButtonClicked(){
		print ("Stamina b4: "+GameConstants.playerStamina);
		if (Time.timeScale != 0) {
			// Unlike the energy panel, this one leaves the energy gain button visible.
			if (GameConstants.playerStamina < 50){
				totalCoinsWidget.SetActive (true);
				totalCoinsLabel.text = ""+GameConstants.getCoins ();
				continueButtonWidget.SetActive (true);
				Time.timeScale = 0;
				iTween.MoveTo (staminaWidget, iTween.Hash ("x", 0, "y", 0, "z", 0, "Time", 1f, "ignoretimescale", true, "isLocal", true, "EaseType", "easeOutBounce"));
			}
		}
	}
	public void staminaBuyButton(){
		if (GameConstants.getCoins() >= GameConstants.neededCoinsToBuyStamina) {
			GameConstants.updateCoins(GameConstants.getCoins()- GameConstants.neededCoinsToBuyStamina);
			GameConstants.canGetStamina =  true;
			continueButtonWidget.SetActive (false);
			iTween.MoveTo (staminaWidget, iTween.Hash ("x", 151, "y", 0, "z", 0,  "delay", 0.01f, "Time", 1f, "ignoretimescale", true, "isLocal", true, "EaseType", "easeOutBounce"));
			Time.timeScale = 1;
			totalCoinsWidget.SetActive (false);
			totalCoinsLabel.text = ""+GameConstants.getCoins ();
		} else {
			InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
			GameConstants.neededCoins = GameConstants.neededCoinsToBuyStamina - GameConstants.getCoins ();
			Instantiate (Resources.Load ("SubMenus/InsufficientAmoutDialog"));
			
		}
	}
	public void updateCoins(){
		totalCoinsLabel.text = ""+GameConstants.getCoins ();
	}
	public void continueButton(){
		// Closes whichever panel is open by sliding both panels back to x 151, resumes time and
		// restores the stamina button.
		totalCoinsWidget.SetActive (false);
		totalCoinsLabel.text = ""+GameConstants.getCoins ();
		Time.timeScale = 1;
		iTween.MoveTo (staminaWidget, iTween.Hash ("x", 151, "y", 0, "z", 0,  "delay", 0.01f, "Time", 1f, "ignoretimescale", true, "isLocal", true, "EaseType", "easeOutBounce"));
		iTween.MoveTo (energyWidget, iTween.Hash ("x", 151, "y", 0, "z", 0,  "delay", 0.01f, "Time", 1f, "ignoretimescale", true, "isLocal", true, "EaseType", "easeOutBounce"));
		continueButtonWidget.SetActive (false);
		staminaGainBtn.SetActive (true);
	}

}
