/*
 * Fills the country menu's flag buttons with the selected map's teams. Each of the first
 * teams.Length children gets a team code as its sprites and name, and the remaining children are
 * destroyed.
 */
using UnityEngine;

public class CountrySelectionMenuListener : MonoBehaviour {
	public GameObject countryButtonsParent;
	
	// Use this for initialization
	void Start () {
		string[] teams = LevelSelectionManager.instance.teamsForContinent (LevelSelectionManager.instance.selectedMapNumber);

		for (int i = 0; i < countryButtonsParent.transform.childCount; ++i) {
			GameObject obj =countryButtonsParent.transform.GetChild(i).gameObject;
			// The name set here is what the button's click handler matches against team codes.
			// Destroy is deferred, so childCount stays stable during the loop.
			if(i < teams.Length) {
				Debug.Log(teams[i]);
				obj.GetComponent<UISprite>().spriteName = teams[i];
				obj.GetComponent<UIButton>().normalSprite = teams[i];
				obj.GetComponent<UIButton>().hoverSprite = teams[i];
				obj.GetComponent<UIButton>().pressedSprite = teams[i];
				obj.name = teams[i];
			} else {
				Destroy(obj);
			}
		}
	}

	public void backButtonClicked() {
		Object.Instantiate(Resources.Load("Menus/MapSelectionMenu"));
		Destroy(transform.root.gameObject);

	}

	public void countryFlagButtonClicked (GameObject countryFlag) {
	}
}
