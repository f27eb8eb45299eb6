using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Lives on the object tagged "UI". ChangeState acts on AdConstants.currentState: more games opens the
/// developer's page; pause, half time and game over show an interstitial while ads are on.
/// </summary>
public class AdManager : MonoBehaviour {
	public string interstitialUnitId = "";

	public void ChangeState () {
		switch (AdConstants.currentState) {
		case AdConstants.States.OnMoreGames:
			Application.OpenURL (AndroidNativeConstants.ratepopupMoreGamesUrl);
			break;
		case AdConstants.States.OnPause:
		case AdConstants.States.OnHalfSummaryMenu:
		case AdConstants.States.OnGameOver:
			if (GameConstants.shouldDisplayAds ()) {
				showInterstitial ();
			}
			break;
		}
	}

	void showInterstitial () {
		InterstitialAd interstitial = new InterstitialAd (interstitialUnitId);
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}

	void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args) {
		Debug.Log ("Interstitial failed to load: " + args.Message);
	}
}
