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
			ControllerScript.LoadGamePlayScene();
	}
}
