// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV3): only the members the game's scripts call.
// No analytics tracker is set up here, so getInstance() answers null.
public class GoogleAnalyticsV3
{
    public static GoogleAnalyticsV3 getInstance()
    {
        return null;
    }

    public void LogScreen(string title)
    {
    }

    public void LogEvent(EventHitBuilder builder)
    {
    }
}
