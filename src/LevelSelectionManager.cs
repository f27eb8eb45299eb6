using UnityEngine;

/// <summary>
/// The map and country chosen for a match. Maps are continents: 0 Europe, 1 South America, 2 North
/// America, 3 Asia and Oceania.
/// </summary>
public class LevelSelectionManager : MonoBehaviour {
	public static LevelSelectionManager instance;
	public int selectedMapNumber;
	public string selectedOponentCountry;

	static string[][] continents = {
		new string[] { "BEL", "ESP", "GER", "POR", "ENG", "SUI", "ITA", "NED", "RUS", "WAL", "CRO", "HUN", "TUR", "BIH", "FRA", "CZE", "SVK", "UKR", "IRE" },
		new string[] { "ARG", "BRA", "COL", "URU", "ECU" },
		new string[] { "MEX", "USA" },
		new string[] { "IND", "PAK", "INA", "SAU", "AUS", "JPN" }
	};

	void Awake () {
		instance = this;
	}

	public string[] teamsForContinent (int continent) {
		return continents [continent];
	}
}
