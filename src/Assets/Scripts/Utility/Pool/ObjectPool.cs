/*
 * A stack keeps the spare instances. A new instance is registered with PoolManager so that
 * ObjectPoolHelper can later find the pool it belongs to. A fresh instance gets OnCreateFromPool
 * and then OnPop, while a reused one gets only OnPop. Push runs OnPush before it stacks the
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

// Instances of one prefab: Pop reuses a pushed instance or makes a new one; Push keeps it inactive under the pool root.
public sealed class ObjectPool {
	readonly GameObject prefab;
	readonly Transform root;
	readonly Stack<GameObject> free = new Stack<GameObject>();

	public ObjectPool(GameObject prefab, Transform root) {
		this.prefab = prefab;
		this.root = root;
	}

	public GameObject Pop(Transform parent = null) {
		GameObject instance = null;
		// Skips stacked entries that Unity reports as null, such as instances destroyed while they
		// sat in the pool, and falls back to a new instance.
		while (instance == null && free.Count > 0) {
			instance = free.Pop();
		}
		if (instance == null) {
			instance = Object.Instantiate(prefab, parent, false);
			PoolManager.Instance.Register(instance, this);
			foreach (var callback in instance.GetComponentsInChildren<IPoolCallback>(true)) callback.OnCreateFromPool();
		} else {
			// A reused instance is moved under the caller's parent before it is activated, so it
			// never shows under the pool root.
			instance.transform.SetParent(parent, false);
			instance.SetActive(true);
		}
		foreach (var callback in instance.GetComponentsInChildren<IPoolCallback>(true)) callback.OnPop();
		return instance;
	}

	public void Push(GameObject instance) {
		// Callbacks run while the object is still active and under its old parent. Deactivating
		// and reparenting come after them.
		foreach (var callback in instance.GetComponentsInChildren<IPoolCallback>(true)) callback.OnPush();
		instance.SetActive(false);
		instance.transform.SetParent(root, false);
		free.Push(instance);
	}
}
