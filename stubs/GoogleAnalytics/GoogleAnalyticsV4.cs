// Stand-in for the outside analytics kit (a service, not rebuilt): it keeps the screens logged, in order,
// and sends nothing anywhere.
using System.Collections.Generic;

public class GoogleAnalyticsV4
{
	public static GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();
	public readonly List<string> loggedScreens = new List<string>();

	public void LogScreen(string title) { loggedScreens.Add(title); }
}
