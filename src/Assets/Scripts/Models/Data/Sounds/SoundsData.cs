using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "SoundsData", menuName = "Data/Sounds/Sounds Data")]
public sealed class SoundsData : SerializedScriptableObject {
	public Dictionary<string, SoundPath> sounds;

	// The sound played for a key, or null when the key has none.
	public SoundPath GetSoundPathByKey(string key) {
		return key != null && sounds.TryGetValue(key, out SoundPath soundPath) ? soundPath : null;
	}
}
