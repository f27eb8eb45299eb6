using UnityEngine;

public static class StringExtensions {
	
	public static string UnescapeXML(this string s) {
		// &amp; is replaced last so that "&amp;lt;" becomes "&lt;" and not "<".
		if (string.IsNullOrEmpty(s)) return s;
		string ret = s;
		ret = ret.Replace(@"&apos;", @"'");
		ret = ret.Replace(@"&quot;", @"""");
		ret = ret.Replace(@"&gt;", @">");
		ret = ret.Replace(@"&lt;", @"<");
		ret = ret.Replace(@"&amp;", @"&");
		return ret;
	}
}
