/*
 * Passes a format string and arguments straight to Unity's Debug.LogFormat.
 */
using UnityEngine;

public static class CustomDebug {
	public static void LogFormat(string format, params object[] args) {
		Debug.LogFormat(format, args);
	}
}
