// Stand-in for the outside GUI kit's localization: Resources/<LANGUAGE>.txt holds "key = value" lines;
// selecting a language loads them and updates every UILocalize. A key without a value shows itself.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
	public static string language = "ENGLISH";
	static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
	static string loadedLanguage;

	public static void LoadAndSelect(string value)
	{
		language = value;
		if (value != loadedLanguage) Load(value);
		foreach (UILocalize loc in Object.FindObjectsOfType(typeof(UILocalize))) loc.Localize();
	}

	static void Load(string value)
	{
		loadedLanguage = value;
		strings.Clear();
		TextAsset asset = Resources.Load(value) as TextAsset;
		if (asset != null)
			foreach (string line in asset.text.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
	}

	public static string Get(string key)
	{
		if (language != loadedLanguage) Load(language);
		return strings.TryGetValue(key, out string value) ? value : key;
	}
}

public class UILocalize : MonoBehaviour
{
	public string key;

	void Start() { Localize(); }

	internal void Localize()
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null && !string.IsNullOrEmpty(key)) label.text = Localization.Get(key);
	}
}
