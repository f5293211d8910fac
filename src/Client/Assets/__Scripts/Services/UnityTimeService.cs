using System;
using UnityEngine;

public sealed class UnityTimeService : Service, ITimeService {
	// Timestamp() is Unix seconds: the wall clock read once a process (in whole seconds) plus Time.realtimeSinceStartup,
	// so it moves with the player loop's real time (time the host spends paused or waiting shifts every timer). A start
	// in the same process (the host's restart) goes on from the clock at the last quit, at its next whole second.
	static double? clockAtQuit;
	readonly double startTimestamp;

	public UnityTimeService(Contexts contexts) : base(contexts) {
		double clock = clockAtQuit.HasValue ? Math.Ceiling(clockAtQuit.Value) : DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		startTimestamp = clock - Time.realtimeSinceStartup;
	}

	public void OnDestroy() {
		clockAtQuit = startTimestamp + Time.realtimeSinceStartup;
	}

	public float DeltaTime() {
		return Time.deltaTime;
	}

	public float UnscaledDeltaTime() {
		return Time.unscaledDeltaTime;
	}

	public float FixedDeltaTime() {
		return Time.fixedDeltaTime;
	}

	public float GameTime() {
		return Time.time;
	}

	public long Timestamp() {
		return (long) (startTimestamp + Time.realtimeSinceStartup);
	}

	public void SetTimeScale(float timeScale) {
		Time.timeScale = timeScale;
	}
}
