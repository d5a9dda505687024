// Stand-in for the analytics service: keeps each logged screen name in order for the host to
// read; nothing is sent.
using System.Collections.Generic;

public static class GoogleAnalytics
{
    public static readonly List<string> screens = new List<string>();

    public static void LogScreen(string name)
    {
        screens.Add(name);
    }
}
