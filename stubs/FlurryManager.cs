// Stand-in for the Flurry analytics plugin, not the real one: it prints each event or error with its
// parameters instead of sending it.
using System;
using System.Collections;
using System.Linq;

public static class FlurryManager {
	public static void logEvent(string eventName) => logEvent(eventName, new Hashtable());

	public static void logEvent(string eventName, Hashtable parameters) =>
		Console.WriteLine("Analytics event " + eventName + string.Concat(parameters.Keys.Cast<object>().OrderBy(k => k.ToString()).Select(k => " " + k + "=" + parameters[k])));

	public static void onError(string errorID, string message, string errorClass) =>
		Console.WriteLine("Analytics error " + errorID + ": " + message + " (" + errorClass + ")");
}
