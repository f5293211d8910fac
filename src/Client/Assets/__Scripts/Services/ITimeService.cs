/// <summary>
/// Time source that gives frame deltas, game time, a Unix-seconds Timestamp and the time scale,
/// with OnDestroy for teardown.
/// </summary>
public interface ITimeService {
	float DeltaTime();
	float UnscaledDeltaTime();
	float FixedDeltaTime();
	float GameTime();
	long Timestamp();
	void SetTimeScale(float timeScale);
	void OnDestroy();
}
