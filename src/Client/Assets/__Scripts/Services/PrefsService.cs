/*
 * GetBool treats any nonzero stored int as true. GetLong parses the stored string and returns
 * defaultValue when the key is missing or the text is not a valid long. Every read and write goes
 * straight to PlayerPrefs.
 */
using UnityEngine;

// The player's saved values (PlayerPrefs); bools are stored as 0/1 ints, longs as strings.
public sealed class PrefsService : Service {
	public PrefsService(Contexts contexts) : base(contexts) {
	}

	public bool GetBool(string key, bool defaultValue = false) {
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	public void SetBool(string key, bool value) {
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public int GetInt(string key, int defaultValue = 0) {
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public void SetInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}

	public long GetLong(string key, long defaultValue = 0L) {
		// A missing key yields null, and TryParse then fails, so the default is returned. A stored
		// "abc" gives the default too.
		return long.TryParse(PlayerPrefs.GetString(key, null), out long value) ? value : defaultValue;
	}

	public void SetLong(string key, long value) {
		PlayerPrefs.SetString(key, value.ToString());
	}

	public string GetString(string key, string defaultValue = "") {
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public void SetString(string key, string value) {
		PlayerPrefs.SetString(key, value);
	}

	public bool HasKey(string key) {
		return PlayerPrefs.HasKey(key);
	}

	public void DeleteKey(string key) {
		PlayerPrefs.DeleteKey(key);
	}
}
