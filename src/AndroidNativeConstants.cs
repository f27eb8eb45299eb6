/*
 * Holds the game's static settings for comeback messages, the rating popup, sharing, the
 * leaderboard and in-app purchase product IDs, plus a few Android helpers. Scores reach the
 * leaderboard only through Google Play. The rating flag lives in PlayerPrefs. The page opener asks
 * the Android package manager through JNI which link form to use.
 */
using UnityEngine;
using SA.Common.Pattern;
using UnityEngine.SocialPlatforms;

public class AndroidNativeConstants : MonoBehaviour {
    public static int comeBackMessagesArraySize;
    /// <summary>
    /// 86400 seconds is 24 hours (24 × 60 × 60).
    /// </summary>
    public static int comeBackMessageAfterSeconds = 86400;
    public static int getEmail;
    public static string comeBackTitle = "Street Football";
    public static string comeBackMessage = "Lets Play Street Football Again";
    public static string GoogleAnalyticsKey = string.Empty;
    public static int ratepopupRateMeAfter = 3;
    public static string ratepopupTitle = "Rate Me";
    public static string ratepopupMessage = "Please rate my app. I read all comments.";
    public static string ratepopupUrl = "https://play.google.com/store/apps/details?id=YOUR_APP_ID";
    public static string ratepopupMoreGamesUrl = "https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID";
    public static int signupGooglePlayServices = 1;
    public const string PlusUrl = "https://play.google.com/store/apps/details?id=YOUR_APP_ID";
    public static string shareFacebook = string.Empty;
    public static string shareTwitter = string.Empty;
    public static string shareGooglePlus = string.Empty;
    public static string shareWebsite = string.Empty;
    public const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
    public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";
    public const string leaderBoardKey = "leaderboard_score";
    public const string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
    public const string facebookIDNumber = ""; // Your Facebook ID Number;
    public const string facebookUsername = ""; // Your Facebook Username
    /// <summary>
    /// Submits only while the Google Play connection is connected; otherwise the score is dropped,
    /// not queued or retried.
    /// </summary>
    public static void SaveScoreinLeaderboard(int score)
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.Instance.SubmitScore(leaderBoardKey, score);
        }
    }
    public static string INAPPKEY_REMOVEADS = "com.bulky.sports.disableads";
    public static string INAPPKEY_GERMANY_STADIUM = "ZalbeVel.PlayFootballMatch.GermanyStadium";
    public static string INAPPKEY_BRAZIL_STADIUM = "ZalbeVel.PlayFootballMatch.BrazilStadium";
    public static string REMOVE_ADS_KEY = "REMOVE_ADS_KEY";
    public const string INAPPKEY_PILE_OF_COINS = "com.bulky.sports.pileofcoins";
    public const string INAPPKEY_BAG_OF_COINS = "com.bulky.sports.bagofcoins";
    public const string INAPPKEY_SACK_OF_COINS = "com.bulky.sports.sackofcoins";
    public const string INAPPKEY_PITCHER_OF_COINS = "com.bulky.sports.pitcherofcoins";
    public const string INAPPKEY_TRUNK_OF_COINS = "com.bulky.sports.trunkofcoins";

    /// <summary>
    /// Writes 1 under "isAppRate" and calls Save so the flag is written to storage right away
    /// rather than left for a later save.
    /// </summary>
    public static void userHasRatedApp()
    {
        PlayerPrefs.SetInt("isAppRate", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// A missing key reads as the default 0, so a fresh install reports false; only the stored
    /// value 1 counts as rated.
    /// </summary>
    public static bool hasUserRatedApp ()
    {
        return (PlayerPrefs.GetInt("isAppRate", 0) == 1);
    }
    
    /// <summary>
    /// Needs an Android player with a current activity, since every step is a JNI call into the
    /// running activity.
    /// </summary>
    static bool CheckPackageAppIsPresent(string package)
    {
        AndroidJavaClass unityPlayer = new
        AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        // Flag 0 asks for no extra package details; only packageName is read below.
        AndroidJavaObject appList = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        
        int num = appList.Call<int>("size");
        // Linear scan returning true on the first name whose CompareTo gives 0; an empty list or
        // no match falls through to false.
        for (int i = 0; i < num; i++) {
            AndroidJavaObject appInfo = appList.Call<AndroidJavaObject>("get", i);
            string packageNew = appInfo.Get<string>("packageName");
            if (packageNew.CompareTo(package) == 0) {
                return true;
            }
        }
        return false;
    }
    
    
    public static void OpenFacebookPage() {
        if (!CheckPackageAppIsPresent ("com.facebook.katana")) {
            Application.OpenURL ("http://facebook.com/");
        }
        else {
            Application.OpenURL ("fb://profile/");
        }
    }
}
