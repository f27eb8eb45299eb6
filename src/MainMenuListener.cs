/*
 * Runs the main menu screen. On start it records the menu state, loads the selected team, fills
 * the coin count, player name and flag, and starts the menu music. Each public method is a button
 * handler. Most navigation handlers instantiate the next menu prefab from Resources and then
 * destroy this menu's root object, so the new menu replaces the old one. Settings and the store
 * open on top of it instead. Other handlers add coins, open external pages, show the leaderboard
 * or quit.
 */
using UnityEngine;

public class MainMenuListener : MonoBehaviour {
    public UILabel coinsLabel;
    public UILabel playerName;
	public UISprite flag;
	
	void Start () 
	{
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		MenuManager.subState = MenuManager.SubMenuState.MAIN_MENU;
		// Called before the labels and flag are filled, so whatever it loads is in place when they
		// read from GameConstants and ControllerScript.
		GameConstants.loadMySelectedTeam ();
		coinsLabel.text = "" + GameConstants.getCoins();
		playerName.text = "" + GameConstants.getPlayerName();
        flag.spriteName = ControllerScript.team1Name;
		SoundEffectManager.instance.playMenuBackgroundSound();
	}
	
	void Update () 
	{
		// In Unity, Escape also catches the Android back button, so pressing back on this screen
		// quits the app.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}	
	}
	
	public void exitButton()
	{
		Application.Quit();
	}
	
	public void ClearAllPlayerPreference()
	{
		PlayerPrefs.DeleteAll();
	}
	
	public void AdsCoins()
	{
			// Adds 500 to the stored total (for example 1200 becomes 1700), then refreshes this
			// label and the header's. The header refresh needs an object tagged Header with a
			// HeaderMenuListener in the scene.
			GameConstants.updateCoins(GameConstants.getCoins() + 500);
			coinsLabel.text = "" + GameConstants.getCoins();
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
	}
	
	public void storeButtonClicked()
	{
		// The store is created only when no object tagged StoreMenu exists, so repeated taps don't
		// stack copies. The state is set before instantiation so the new store starts in SELF_BUY.
		if(GameObject.FindGameObjectWithTag("StoreMenu") == null)
		{
	    	StoreMenuListener.state = StoreMenuListener.StoreMenuState.SELF_BUY;
	    	Instantiate(Resources.Load("Menus/StoreMenu"));
		}
	}
	
	public void tournamentButtonClicked()
	{		
		// The mode is set before the career menu loads, so that menu and the matches after it see
		// SUDDEN_DEATH.
		GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;	
		Instantiate(Resources.Load("Menus/CareerMenu"));
		Destroy(transform.root.gameObject);
	}
	
	public void EditPlayerButtonClicked()
	{
		Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
		Destroy(transform.root.gameObject);
	}

	public void quickStartButtonClicked()	
	{
		
		// Quick match is recorded in ControllerScript, GameModeManager, MenuManager and
		// GameConstants before the versus menu loads, since later screens read these separately.
		ControllerScript.isTournament = false;
		
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		MenuManager.state = MenuManager.MenuState.FIGHT_MENU;
		
		GameConstants.mode = GameConstants.GameMode.QUICK_MATCH;
				
		Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
		Destroy(transform.root.gameObject);
		
	}
	
	public void settingsButtonClicked()
	{
		Instantiate(Resources.Load("SubMenus/SettingsMenu"));			
	}
	
	public void PlayerGymButtonClicked()
	{
		Instantiate(Resources.Load("Menus/PlayerGymMenu"));
		Destroy(transform.root.gameObject);

	}

	public void moreGamesButtonClicked()
	{
		Debug.Log("moreGamesButtonClicked");
		// The state must be set before ChangeState so AdManager acts on OnMoreGames. If no object
		// tagged UI exists, the tap does nothing.
		GameObject ad = GameObject.FindGameObjectWithTag("UI");
		if(ad!=null) {		
			AdConstants.currentState = AdConstants.States.OnMoreGames;
			ad.GetComponent<AdManager>().ChangeState();
		}
	}
	
	public void ResetEverything()
	{
		GameConstants.resetEverything();
	}
	
	public void RateUsButtonClicked()
	{
		Application.OpenURL(AndroidNativeConstants.ratepopupUrl);
	}
	
	public void MoreGamesButtonClicked()
	{		
		GameObject ad = GameObject.FindGameObjectWithTag("UI");
		if(ad!=null) {		
			AdConstants.currentState = AdConstants.States.OnMoreGames;
			ad.GetComponent<AdManager>().ChangeState();
		}
	}
	
	public void FacebookButtonClicked()
	{
		OpenFacebookPage();
	}

    public void LeaderboardButtonClicked()
    {
		// The leaderboard opens only while connected to Google Play, but the analytics screen is
		// logged on every tap.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
	        SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.ShowLeaderBoard("leaderboard_score");
		}
		GoogleAnalyticsV4.instance.LogScreen("LEADERBOARD_CLICKED");
    }
	
	/// <summary>
	/// Goes through JNI to the current activity's PackageManager and walks the installed package
	/// list. It returns true on the first packageName whose CompareTo with the argument gives 0,
	/// and false if none match. It relies on Android classes, so it works only on Android.
	/// </summary>
	private static bool checkPackageAppIsPresent(string package) 
	{
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject installedPackages = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = installedPackages.Call<int>("size");	
        for (int i = 0; i < size; i++)
		{
            AndroidJavaObject element = installedPackages.Call<AndroidJavaObject>("get", i);
            string app = element.Get<string>("packageName");
            if (app.CompareTo(package) == 0)
			{
                // PACKAGE FOUND
				return true;
            }
        }
		return false;	
    }
	
	public static void OpenFacebookPage()
	{	
        // If the Facebook app package is installed, the app's own URI scheme opens the page in the
        // app. Otherwise the web page opens in a browser.
        if (checkPackageAppIsPresent("com.facebook.katana"))
		{
   			Application.OpenURL("fb://profile/000000000000000");
        }
		else
		{
			Application.OpenURL("http://facebook.com/examplestudio");
		}
	}
	
	public void languageButtonClicked() {
		Instantiate(Resources.Load("Menus/LanguageSettings"));
		Destroy(transform.root.gameObject);
	}

	public void playerProgressButtonClicked()
	{
		Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
		Destroy(transform.root.gameObject);
	}
	
	public void OpenPlayerAchievementMenu() {
		Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
		// This is the same as playerProgressButtonClicked, except that it also records
		// ACHIEVEMENT_MENU as the menu state.
		MenuManager.state = MenuManager.MenuState.ACHIEVEMENT_MENU;
		Destroy(transform.root.gameObject);
	}
}
