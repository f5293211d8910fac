/*
 * Keeps one ObjectPool per prefab and maps every instance a pool creates back to that pool. A pool
 * is made on first request, with this singleton's transform as the root that holds pushed
 * instances.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class PoolManager : SingletonMonoBehaviour<PoolManager> {
	readonly Dictionary<GameObject, ObjectPool> pools = new Dictionary<GameObject, ObjectPool>();
	readonly Dictionary<GameObject, ObjectPool> instancePools = new Dictionary<GameObject, ObjectPool>();

	public ObjectPool PoolForObject(GameObject prefab) {
		if (!pools.TryGetValue(prefab, out ObjectPool pool)) {
			// Pushed instances of every pool end up as children of this manager's object.
			pool = new ObjectPool(prefab, transform);
			pools.Add(prefab, pool);
		}
		return pool;
	}

	public void Register(GameObject instance, ObjectPool pool) {
		// Registering the same instance again just overwrites its pool.
		instancePools[instance] = pool;
	}

	public ObjectPool PoolOfInstance(GameObject instance) {
		return instancePools.TryGetValue(instance, out ObjectPool pool) ? pool : null;
	}
}
