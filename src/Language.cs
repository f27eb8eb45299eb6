/*
 * Looks up a display string by key for the chosen language, loading and caching that language's
 * table on first use and again whenever the chosen language changes. The settings are loaded once,
 * or a fresh default instance is made and kept when none is found. The language is worked out anew
 * on every call from the system language and those settings.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public enum LanguageCode {
	EN,
	FR,
	ZH,
	ES,
	DE,
	JA,
	RU,
	IT
}

/// <summary>
/// The strings of the 3D texts. The language is the device's while the settings say so, else their
/// default; its strings come from Resources/Languages/CODE.xml, or the default language's file when it has
/// none.
/// </summary>
public static class Language {
	static Dictionary<SystemLanguage, LanguageCode> systemCodes = new Dictionary<SystemLanguage, LanguageCode> {
		{ SystemLanguage.English, LanguageCode.EN },
		{ SystemLanguage.French, LanguageCode.FR },
		{ SystemLanguage.Chinese, LanguageCode.ZH },
		{ SystemLanguage.Spanish, LanguageCode.ES },
		{ SystemLanguage.German, LanguageCode.DE },
		{ SystemLanguage.Japanese, LanguageCode.JA },
		{ SystemLanguage.Russian, LanguageCode.RU },
		{ SystemLanguage.Italian, LanguageCode.IT }
	};
	static LocalizationSettings settings;
	static Dictionary<string, string> strings;
	static LanguageCode loadedCode;

	public static string Get (string key) {
		if (settings == null) {
			settings = Resources.Load ("Languages/LocalizationSettings") as LocalizationSettings;
		}
		if (settings == null) {
			settings = ScriptableObject.CreateInstance<LocalizationSettings> ();
		}
		LanguageCode defaultCode = LocalizationSettings.GetLanguageEnum (settings.defaultLangCode);
		LanguageCode code;
		if (!settings.useSystemLanguagePerDefault || !systemCodes.TryGetValue (Application.systemLanguage, out code)) {
			code = defaultCode;
		}
		if (strings == null || code != loadedCode) {
			TextAsset file = Resources.Load ("Languages/" + code) as TextAsset;
			if (file == null) {
				file = Resources.Load ("Languages/" + defaultCode) as TextAsset;
			}
			strings = new Dictionary<string, string> ();
			// The file is read with a pattern rather than an XML parser: each <string
			// name="k">v</string> gives one entry. The lazy match with Singleline lets a value
			// span lines, and a later duplicate key overwrites the earlier one.
			foreach (Match m in Regex.Matches (file.text, "<string name=\"([^\"]*)\">(.*?)</string>", RegexOptions.Singleline)) {
				strings [m.Groups [1].Value] = m.Groups [2].Value.UnescapeXML ();
			}
			loadedCode = code;
		}
		string value;
		// An unknown key comes back as itself, e.g. Get("title") with no entry gives "title".
		return strings.TryGetValue (key, out value) ? value : key;
	}
}
