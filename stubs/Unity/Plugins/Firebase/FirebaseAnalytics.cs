// Stand-in for the Firebase SDK (Firebase.Analytics.FirebaseAnalytics): only the members the game's scripts call. Analytics calls do nothing.
namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name) { }
    }
}
