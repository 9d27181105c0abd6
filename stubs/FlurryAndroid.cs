// Stand-in for the Flurry analytics plug-in: it only records whether a session was started or ended.
public static class FlurryAndroid
{
	public static bool sessionStarted;
	public static bool sessionEnded;

	public static void onStartSession(string apiKey, bool enableLogging, bool captureUncaughtExceptions)
	{
		sessionStarted = true;
		sessionEnded = false;
		UnityEngine.Debug.Log("analytics session started");
	}

	public static void onEndSession()
	{
		sessionEnded = true;
		UnityEngine.Debug.Log("analytics session ended");
	}
}
