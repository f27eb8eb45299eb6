/*
 * Saves each team list as one comma-joined string under its own PlayerPrefs key. Loading clears
 * the matching GameConstants list in place and refills it from the split string, so anything
 * holding that list sees the loaded teams.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Keeps the World Cup and league team lists in PlayerPrefs, and puts them back into GameConstants.
/// </summary>
public class GameStorage {
	public static void wcSave (ArrayList teams) { save ("wcPlayingTeams", teams); }
	public static void wcSFSave (ArrayList teams) { save ("wcSFTeams", teams); }
	public static void wcFinalSave (ArrayList teams) { save ("wcFinalTeams", teams); }
	public static void SaveLeaguae (ArrayList teams) { save ("leaguaePlayingTeams", teams); }

	public static void wcLoad () { load ("wcPlayingTeams", GameConstants.wcPlayingTeams); }
	public static void wcSFLoad () { load ("wcSFTeams", GameConstants.wcSFTeams); }
	public static void wcFinalLoad () { load ("wcFinalTeams", GameConstants.wcFinalTeams); }
	public static void LoadLeaguae () { load ("leaguaePlayingTeams", GameConstants.leaguaePlayingTeams); }

	static void save (string key, ArrayList teams) {
		PlayerPrefs.SetString (key, string.Join (",", teams.ToArray ()));
	}

	static void load (string key, ArrayList teams) {
		teams.Clear ();
		string saved = PlayerPrefs.GetString (key, string.Empty);
		// An empty list saves as an empty string, and Split on that would give one empty name, so
		// this check makes it load back as an empty list.
		if (saved != string.Empty) {
			teams.AddRange (saved.Split (','));
		}
	}
}
