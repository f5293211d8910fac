/*
 * Serializable sound entry: a clip path and its playback settings.
 */
using System;

[Serializable]
public sealed class SoundPath {
	// Audio clip path under Resources/Audio/.
	public string path;
	public Settings soundSettings;

	[Serializable]
	public sealed class Settings {
		public float volume = 1f;
		public bool isLooping;
		public SoundCategoryType categoryType;
		public float delay;
		public float pitch = 1f;
	}
}
