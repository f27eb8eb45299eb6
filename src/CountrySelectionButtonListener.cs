using UnityEngine;

public class CountrySelectionButtonListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// The object's name is used as the opponent code, so the button must be renamed to one first.
	/// </summary>
	void OnClick () {
			LevelSelectionManager.instance.selectedOponentCountry = gameObject.name;
			Debug.Log("--->>>> "+LevelSelectionManager.instance.selectedOponentCountry);
			// The match reads the opponent as the team number whose name is the chosen code.
			for (int team = 1; team <= 33; team++) {
				if (ControllerScript.getTeamNameInt (team) == gameObject.name) {
					ControllerScript.team2 = team;
					break;
				}
			}
			ControllerScript.LoadGamePlayScene();
	}
}
