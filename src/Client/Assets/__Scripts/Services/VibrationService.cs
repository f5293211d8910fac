using UnityEngine;

public sealed class VibrationService : Service {
	// Stored as PrefsService stores bools.
	const string KVibration = "K_VIBRATION";

	public VibrationService(Contexts contexts) : base(contexts) {
	}

	public bool IsEnabled {
		get { return PlayerPrefs.GetInt(KVibration, 1) != 0; }
		set { PlayerPrefs.SetInt(KVibration, value ? 1 : 0); }
	}

	// A vibration request for the device, unless the player turned vibration off.
	public void CreateVibrationEntity(VibrationType type) {
		if (!IsEnabled) {
			return;
		}
		contexts.vibration.CreateEntity().AddVibrationType(type);
	}
}
