using UnityEngine;

public static class ObjectPoolHelper {
	// Gives a pooled instance back to its pool; an object that came from no pool is destroyed.
	public static void ReturnToPool(GameObject instance) {
		if (instance == null) {
			return;
		}
		foreach (var callback in instance.GetComponentsInChildren<IPoolCallback>(true)) callback.OnReturnToPool();
		ObjectPool pool = PoolManager.Instance.PoolOfInstance(instance);
		if (pool != null) {
			pool.Push(instance);
		} else {
			Object.Destroy(instance);
		}
	}
}
