/*
 * Fills the player profile screen on start: gym stats are loaded and shown as sliders and numbers,
 * and a win percentage is computed from match totals. Its two buttons open another menu and
 * destroy the root object of this one.
 */
using UnityEngine;

public class SetupMyPlayerValues : MonoBehaviour {
	public UISlider PlayerStamina,PlayerDefence,PlayerStrength,PlayerPass,PlayerKick;
	public UILabel PlayerStaminaVal,PlayerDefenceVal,PlayerStrengthVal,PlayerPassVal,PlayerKickVal;
	public UILabel percentageSliderLabel;
	public UISlider progressSlider;
	private float winPercentage;
	void Start () {
		GameConstants.loadAllPlayerGymValues ();

		// Stats are on a 0 to 100 scale; dividing by 100f gives the fill, e.g. 40 fills 0.4.
		PlayerStamina.value = GameConstants.PLAYER_SPEED_VALUE / 100f;
		PlayerStaminaVal.text = "" + GameConstants.PLAYER_SPEED_VALUE;

		PlayerDefence.value = GameConstants.PLAYER_DEFENCE_VALUE / 100f;
		PlayerDefenceVal.text = "" + GameConstants.PLAYER_DEFENCE_VALUE;

		PlayerStrength.value = GameConstants.PLAYER_ATTACK_VALUE / 100f;
		PlayerStrengthVal.text = "" + GameConstants.PLAYER_ATTACK_VALUE;

		PlayerKick.value = GameConstants.PLAYER_KICK_VALUE / 100f;
		PlayerKickVal.text = "" + GameConstants.PLAYER_KICK_VALUE;

		float matchesWon = GameConstants.totalNumberOfMatchesWon ();
		float matchesPlayed = GameConstants.totalNumberOfMatchesPlayed ();

		// With no matches played the percentage is set to 0 rather than dividing by zero.
		if (matchesPlayed <= 0) {
			winPercentage = 0;
			progressSlider.value = winPercentage/100;
			percentageSliderLabel.text = winPercentage.ToString ("f0") + "%";
		} else {
			// Both counts are floats so the division keeps fractions, e.g. 7 won of 10 gives 70,
			// shown as "70%" with a slider fill of 0.7.
			winPercentage = (matchesWon / matchesPlayed) * 100;
			percentageSliderLabel.text = winPercentage.ToString ("f0") + "%";
			progressSlider.value = winPercentage/100;
		}

	}
	
	void Update () {
	
	}
	public void playerGymButton(){
		MenuManager.subState = MenuManager.SubMenuState.VERSUS;
		Instantiate (Resources.Load ("Menus/PlayerGymMenu"));
		Destroy (this.transform.root.gameObject);
	}
	public void editPlayerButton(){
		MenuManager.subState = MenuManager.SubMenuState.VERSUS;
		Instantiate (Resources.Load ("Menus/PlayerCustomizationMenu"));
		Destroy (this.transform.root.gameObject);
		
	}
}
