/// <summary>
/// Hooks run on each implementing component of a pooled object, inactive children included, as it
/// is created, handed out, pushed or returned.
/// </summary>
public interface IPoolCallback {
	void OnCreateFromPool();
	void OnReturnToPool();
	void OnPop();
	void OnPush();
}
