// Stand-in for the Flurry analytics plug-in: an event is written to the log instead of being sent.
using UnityEngine;

public static class FlurryMain
{
    public static void logEvent(string eventName)
    {
        Debug.Log("Flurry: " + eventName);
    }
}
