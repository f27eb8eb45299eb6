/*
 * Holds localization settings and turns a language code string into a LanguageCode value.
 */
using UnityEngine;

[System.Serializable]
public class LocalizationSettings : ScriptableObject {
	
	public string[] sheetTitles = null;

	public bool useSystemLanguagePerDefault = true;
	public string defaultLangCode = "EN";

	/// <summary>
	/// Case-insensitive match against enum names; an unknown code logs an error and falls back to
	/// EN.
	/// </summary>
	public static LanguageCode GetLanguageEnum(string langCode) {

		langCode = langCode.ToUpper ();

		foreach (LanguageCode lc in System.Enum.GetValues(typeof(LanguageCode))) {

			if((lc+"") == langCode) {
				return lc;
			}
		}
		Debug.LogError ("ERORR: There is no language: ["+langCode+"]");
		return LanguageCode.EN;
	}
}
