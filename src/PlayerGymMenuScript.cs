/*
 * Shows and sells upgrades for the player's four trainable stats: speed on the stamina bars,
 * defence, attack on the strength bars, and kick. Start loads the saved team and gym values into
 * GameConstants. For each stat it then writes the number, sets the current bar to value/100 and
 * the next bar 0.1 higher, and prices the next step from itemsPriceMenu.playerGymUpgradeLevel.
 * Each increase button charges coins, adds 10, refreshes the bars and the header coin count, and
 * calls the matching GameConstants setter. A failed purchase stores the shortfall in difference
 * and opens the insufficient-coins dialog, and at 90 a stat's buy control is destroyed.
 */
using UnityEngine;


public class PlayerGymMenuScript : MonoBehaviour {
	
	public UILabel playerName;
	public UISprite playerNationality;
	public UILabel totalCoins;
	public UILabel buyStaminaLabel;
	public UILabel buyDefenceLabel;
	public UILabel buyStrengthLabel;
	public UILabel buyPassLabel;
	public UILabel buyKickLabel;
	/// <summary>
	/// Labels showing each stat's current number; they are also the objects scaled by the bounce
	/// animation after a purchase.
	/// </summary>
	public UILabel player_current_strengthValue;
	public UILabel player_current_defenseValue;
	public UILabel player_current_staminaValue;
	public UILabel player_current_passValue;
	public UILabel player_current_kickValue;
	
	
	/// <summary>
	/// Paired bars per stat: the current bar shows value/100 and the next bar shows the level one
	/// purchase would reach, so at 40 they read 0.4 and 0.5.
	/// </summary>
	public UISlider currentStamina;
	public UISlider nextStamina;
	public UISlider currentDefense;
	public UISlider nextDefense;
	public UISlider currentStrength;
	public UISlider nextStrength;
	public UISlider currentPass;
	public UISlider nextPass;
	public UISlider currentKick;
	public UISlider nextKick;
	
	/// <summary>
	/// Coins still needed for the last failed purchase; written just before insufficientAmountPopUp
	/// copies it into GameConstants.neededCoins.
	/// </summary>
	int difference = 0;
	
	
	void Start () {
		
		
		// Every stat read below depends on these loads having filled the GameConstants statics
		// first.
		GameConstants.loadMySelectedTeam();
		GameConstants.loadAllPlayerGymValues();
		
		
		
		MenuManager.state = MenuManager.MenuState.PLAYER_GYM_MENU;
		
		
				
		// The team name doubles as the flag sprite name.
		playerName.text = ""+ControllerScript.team1Name;		
		playerNationality.spriteName = ControllerScript.team1Name;
		
		updateCoins();
		
		
		player_current_staminaValue.text = ""+GameConstants.PLAYER_SPEED_VALUE;
		currentStamina.value = GameConstants.PLAYER_SPEED_VALUE/100f;
		// 90 is the cap. Below it, the price is the entry one past value/10: at 40, index 4+1 = 5
		// is the cost of reaching 50. At the cap the buy control's parent object is removed
		// instead of being priced.
		if(GameConstants.PLAYER_SPEED_VALUE != 90)
		{
			nextStamina.value = (GameConstants.PLAYER_SPEED_VALUE/100f)+0.1f;
			buyStaminaLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_SPEED_VALUE/10))+1];
		}
		else
		{
			Destroy(buyStaminaLabel.gameObject.transform.parent.gameObject);
		}
		
		player_current_defenseValue.text = ""+GameConstants.PLAYER_DEFENCE_VALUE;
		currentDefense.value =  GameConstants.PLAYER_DEFENCE_VALUE/100f;
		if(GameConstants.PLAYER_DEFENCE_VALUE != 90)
		{
			nextDefense.value = (GameConstants.PLAYER_DEFENCE_VALUE/100f)+0.1f;
			buyDefenceLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_DEFENCE_VALUE/10f)+1];
		}
		else
		{
			Destroy(buyDefenceLabel.gameObject.transform.parent.gameObject);
		}
		
		
		
		player_current_strengthValue.text = ""+GameConstants.PLAYER_ATTACK_VALUE;
		currentStrength.value =  GameConstants.PLAYER_ATTACK_VALUE/100f;
		if(GameConstants.PLAYER_ATTACK_VALUE != 90)
		{
			nextStrength.value = (GameConstants.PLAYER_ATTACK_VALUE/100f)+0.1f;
			
			buyStrengthLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_ATTACK_VALUE/10f)+1];
		}
		else
		{
			Destroy(buyStrengthLabel.gameObject.transform.parent.gameObject);
		}
		
		player_current_kickValue.text = ""+GameConstants.PLAYER_KICK_VALUE;
		currentKick.value =  GameConstants.PLAYER_KICK_VALUE/100f;
		if(GameConstants.PLAYER_KICK_VALUE != 90)
		{
			nextKick.value = (GameConstants.PLAYER_KICK_VALUE/100f)+0.1f;
			// Here the cast comes before the division; for values that are multiples of 10 this
			// yields the same index as the other stats.
			buyKickLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[((int)GameConstants.PLAYER_KICK_VALUE/10)+1];
		}
		else
		{
			Destroy(buyKickLabel.gameObject.transform.parent.gameObject);
		}
		
		
		
	}
	
	void Update () {
		
	}
	
	
	/// <summary>
	/// Buys one speed step when the stat is below 90 and coins cover the next-step price. For
	/// example, at 50 the price is playerGymUpgradeLevel[6]; coins drop by that amount and the
	/// value becomes 60.
	/// </summary>
	public void increaseStaminaButton()
	{
		if((GameConstants.PLAYER_SPEED_VALUE < 90) && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_SPEED_VALUE/10f))+1] )
		{
			GameConstants.updateCoins(GameConstants.getCoins()-itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_SPEED_VALUE/10f))+1]);
			GameConstants.PLAYER_SPEED_VALUE += 10;
			// Unity's Destroy takes effect at the end of the frame, so buyStaminaLabel can still
			// be written later in this call.
			if(GameConstants.PLAYER_SPEED_VALUE >= 90)
			{
				Destroy(buyStaminaLabel.gameObject.transform.parent.gameObject);
			}
			// Pops the number in from zero scale, then back to full scale after a 0.4 s delay;
			// ignoretimescale lets the tween run even when Time.timeScale is 0.
			iTween.ScaleFrom(player_current_staminaValue.gameObject,iTween.Hash("x",0,"y",0,"z",0,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce"));
			iTween.ScaleTo(player_current_staminaValue.gameObject,iTween.Hash("x",1,"y",1,"z",1,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce","delay",0.4f));
			
			player_current_staminaValue.text = ""+GameConstants.PLAYER_SPEED_VALUE;
			currentStamina.value = GameConstants.PLAYER_SPEED_VALUE/100f;
			updateCoins();
			GameConstants.setSpeed();
			// The next bar is tested before it is moved, so it reflects the level before this
			// purchase. While room for another step remains, it is moved up and the price for the
			// new value/10+1 index is shown.
			if(nextStamina.value < 0.9f)
			{
				nextStamina.value = (GameConstants.PLAYER_SPEED_VALUE/100f)+0.1f;
				buyStaminaLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_SPEED_VALUE/10f)+1];
			}
			
			
		}
		else
		{
			// Reached for lack of coins or at the cap; difference is price minus coins, so a price
			// of 300 with 120 coins gives 180.
			difference = itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_SPEED_VALUE/10f))+1] - GameConstants.getCoins();
			
			insufficientAmountPopUp(); 
			
		}
		
	}
	
	/// <summary>
	/// Same flow as increaseStaminaButton, applied to defence and ending with
	/// GameConstants.setDefence.
	/// </summary>
	public void increaseDefenceButton()
	{
		if((GameConstants.PLAYER_DEFENCE_VALUE < 90) && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_DEFENCE_VALUE/10f)+1] )
		{
			GameConstants.updateCoins(GameConstants.getCoins()-itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_DEFENCE_VALUE/10f)+1]);
			GameConstants.PLAYER_DEFENCE_VALUE += 10;
			if(GameConstants.PLAYER_DEFENCE_VALUE >= 90)
			{
				Destroy(buyDefenceLabel.gameObject.transform.parent.gameObject);
			}
			iTween.ScaleFrom(player_current_defenseValue.gameObject,iTween.Hash("x",0,"y",0,"z",0,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce"));
			iTween.ScaleTo(player_current_defenseValue.gameObject,iTween.Hash("x",1,"y",1,"z",1,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce","delay",0.4f));
			
			player_current_defenseValue.text = ""+GameConstants.PLAYER_DEFENCE_VALUE;
			currentDefense.value = GameConstants.PLAYER_DEFENCE_VALUE/100f;
			updateCoins();
			GameConstants.setDefence();
			if(nextDefense.value < 0.9f)
			{
				nextDefense.value = (GameConstants.PLAYER_DEFENCE_VALUE/100f)+0.1f;
				buyDefenceLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_DEFENCE_VALUE/10f)+1];
			}
			
			
		}
		else
		{
			difference = itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_DEFENCE_VALUE/10f)+1] - GameConstants.getCoins();
			
			insufficientAmountPopUp();   
		}
		
	}
	
	
	/// <summary>
	/// Same flow for attack, shown on the strength bars; its restore-scale tween waits 0.3 s
	/// instead of 0.4 s.
	/// </summary>
	public void increaseStrengthButton()
	{
		if((GameConstants.PLAYER_ATTACK_VALUE < 90) && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_ATTACK_VALUE/10f)+1])
		{
			GameConstants.updateCoins(GameConstants.getCoins()-itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_ATTACK_VALUE/10f)+1]);
			GameConstants.PLAYER_ATTACK_VALUE += 10;
			if(GameConstants.PLAYER_ATTACK_VALUE >= 90)
			{
				Destroy(buyStrengthLabel.gameObject.transform.parent.gameObject);
			}
			iTween.ScaleFrom(player_current_strengthValue.gameObject,iTween.Hash("x",0,"y",0,"z",0,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce"));
			iTween.ScaleTo(player_current_strengthValue.gameObject,iTween.Hash("x",1,"y",1,"z",1,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce","delay",0.3f));
		
			player_current_strengthValue.text = ""+GameConstants.PLAYER_ATTACK_VALUE;
			currentStrength.value = GameConstants.PLAYER_ATTACK_VALUE/100f;
			updateCoins();
			GameConstants.setAttack();
			if(nextStrength.value < 0.9f)
			{
				nextStrength.value = (GameConstants.PLAYER_ATTACK_VALUE/100f)+0.1f;
				buyStrengthLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_ATTACK_VALUE/10f)+1];
			}
			
			
		}
		else
		{
			difference = itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_ATTACK_VALUE/10f)+1] - GameConstants.getCoins();
			
			insufficientAmountPopUp();  	
		}
		
	}
	/// <summary>
	/// Opens the insufficient-coins dialog. The handler is added on every failed purchase and
	/// removed when confirm is clicked; closing the dialog drops it with the dialog.
	/// </summary>
	void insufficientAmountPopUp()
	{
				// The shortfall and the dialog settings go into statics before the prefab is
				// instantiated, so they are in place when the dialog starts.
				GameConstants.neededCoins = difference;
				InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
				InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
				AlertDialogManager.enableCloseButton = true;
				Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));

	}
	
	//                        ---------- AlertDialog listeners ------------------
	
	void  AlertDialogConfirmButtonClicked () {
		Debug.Log("onclick Event recieved in button listener");
		InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
		
	}
	
	/// <summary>
	/// Asks the scene object tagged Header to redraw its coin count; this needs exactly such an
	/// object carrying a HeaderMenuListener.
	/// </summary>
	void  updateCoins () {
		GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
	}
	
	/// <summary>
	/// Leaves the gym by destroying this menu's whole root hierarchy. From the versus flow it
	/// reopens the versus menu, and in the Boxing_Match level it only closes itself. Otherwise it
	/// resets MenuManager.state and returns to the main menu.
	/// </summary>
	public void BackButtonClicked()
	{
		if(MenuManager.subState == MenuManager.SubMenuState.VERSUS)
		{
			Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
			Destroy(transform.root.gameObject);	
		}
		else
		{   
			if(Application.loadedLevelName.Equals("Boxing_Match"))
			{
				Destroy(transform.root.gameObject);	
			}
			else
			{
			MenuManager.state = MenuManager.MenuState.MAIN_MENU;
			Instantiate(Resources.Load("Menus/MainMenu"));
			Destroy(transform.root.gameObject);	
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Same flow for kick, ending with GameConstants.setKick.
	/// </summary>
	public void increaseKickButton()
	{
		if((GameConstants.PLAYER_KICK_VALUE < 90) && GameConstants.getCoins() >= itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_KICK_VALUE/10f)+1])
		{
			GameConstants.updateCoins(GameConstants.getCoins()-itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_KICK_VALUE/10f)+1]);
			
				GameConstants.PLAYER_KICK_VALUE += 10;
				if(GameConstants.PLAYER_KICK_VALUE >= 90)
				{
					Destroy(buyKickLabel.gameObject.transform.parent.gameObject);
				}
				iTween.ScaleFrom(player_current_kickValue.gameObject,iTween.Hash("x",0,"y",0,"z",0,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce"));
				iTween.ScaleTo(player_current_kickValue.gameObject,iTween.Hash("x",1,"y",1,"z",1,"Time",0.3f,"ignoretimescale",true,"EaseType","easeOutBounce","delay",0.4f));
				
				player_current_kickValue.text = ""+GameConstants.PLAYER_KICK_VALUE;
				currentKick.value = GameConstants.PLAYER_KICK_VALUE/100f;
				updateCoins();
				GameConstants.setKick();
				if(nextKick.value < 0.9f)
				{
					nextKick.value = (GameConstants.PLAYER_KICK_VALUE/100f)+0.1f;
					buyKickLabel.text = ""+itemsPriceMenu.playerGymUpgradeLevel[((int)(GameConstants.PLAYER_KICK_VALUE/10f))+1];
				}
			
			
		}
		else
		{
			difference = itemsPriceMenu.playerGymUpgradeLevel[(int)(GameConstants.PLAYER_KICK_VALUE/10f)+1] - GameConstants.getCoins();
			
			insufficientAmountPopUp();  			
		}
		
	}
	
	
}
