// Stand-in for the outside Google Play sign-in and leaderboard kit (a sign-in service, not rebuilt): it
// starts signed out; the host may sign in by setting GooglePlayConnection.state. Submitted scores are kept
// per leaderboard, and the last board shown is kept; nothing reaches a network.
using System.Collections.Generic;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : new()
	{
		static T instance;
		public static T Instance { get { if (instance == null) instance = new T(); return instance; } }
		internal static void Forget() { instance = default(T); }
	}
}

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_CONNECTED, STATE_DISCONNECTED, STATE_CONNECTING }

public static class GooglePlayConnection
{
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;
}

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager>
{
	public readonly Dictionary<string, List<long>> submittedScores = new Dictionary<string, List<long>>();
	public string shownLeaderBoard;

	public void SubmitScore(string leaderboardId, long score)
	{
		if (!submittedScores.ContainsKey(leaderboardId)) submittedScores[leaderboardId] = new List<long>();
		submittedScores[leaderboardId].Add(score);
	}

	public void ShowLeaderBoard(string leaderboardId) { shownLeaderBoard = leaderboardId; }

	/// <summary>Signed out, with no scores: the state of a new install.</summary>
	public static void Reset()
	{
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		Forget();
	}
}
