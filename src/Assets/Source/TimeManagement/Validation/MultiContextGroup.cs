/*
 * Stores each added group twice: as an enumerable of T for GetEntities, and as a delegate so that
 * count sums the live group sizes without copying anything.
 */
using System;
using System.Collections.Generic;
using Entitas;

// One view over groups of several contexts whose entities share the interface T.
public sealed class MultiContextGroup<T> where T : class {
	readonly List<IEnumerable<T>> groups = new List<IEnumerable<T>>();
	readonly List<Func<int>> counts = new List<Func<int>>();

	public int count {
		get {
			int total = 0;
			foreach (var c in counts) total += c();
			return total;
		}
	}

	public void Add<TEntity>(IGroup<TEntity> group) where TEntity : class, IEntity, T {
		groups.Add(group);
		counts.Add(() => group.count);
	}

	public List<T> GetEntities(List<T> buffer) {
		buffer.Clear();
		// Entities come in the order their groups were added. The caller's buffer is cleared and
		// reused instead of allocating a new list.
		foreach (var group in groups) buffer.AddRange(group);
		return buffer;
	}
}
