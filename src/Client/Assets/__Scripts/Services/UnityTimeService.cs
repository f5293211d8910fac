using System;
using UnityEngine;

public sealed class UnityTimeService : Service, ITimeService {
	// Timestamp() is Unix seconds: the wall clock read once here plus Time.realtimeSinceStartup, so it moves with the
	// player loop's real time (time the host spends paused or waiting shifts every timer).
	readonly double startTimestamp;

	public UnityTimeService(Contexts contexts) : base(contexts) {
		startTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0 - Time.realtimeSinceStartup;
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
