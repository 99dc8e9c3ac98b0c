// Stand-in for the Flurry analytics plug-in (FlurryManager): each event and error report is logged.
using System.Collections;
using System.Linq;
using UnityEngine;

public static class FlurryManager
{
    public static void logEvent(string eventName)
    {
        Debug.Log("Flurry event: " + eventName);
    }

    public static void logEvent(string eventName, Hashtable parameters)
    {
        var pairs = parameters.Keys.Cast<object>().Select(k => k + "=" + parameters[k]).OrderBy(p => p);
        Debug.Log("Flurry event: " + eventName + " {" + string.Join(", ", pairs) + "}");
    }

    public static void onError(string errorId, string message, string errorClass)
    {
        Debug.Log("Flurry error: " + errorId + ": " + message + " (" + errorClass + ")");
    }
}
