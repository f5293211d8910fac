// Stand-in for the Entitas 1.x runtime (Entitas): entity indices, sets of a group's entities by a key read from a component.
using System;
using System.Collections.Generic;

namespace Entitas {

	public interface IEntityIndex {
		string name { get; }
		void Activate();
		void Deactivate();
	}

	// Kept current through the group's events: a replaced component is removed under its old key and added under the new one.
	public class EntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity {
		readonly string _name;
		readonly IGroup<TEntity> _group;
		readonly Func<TEntity, IComponent, TKey> _getKey;
		readonly Dictionary<TKey, HashSet<TEntity>> _index = new Dictionary<TKey, HashSet<TEntity>>();

		public EntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) {
			_name = name;
			_group = group;
			_getKey = getKey;
			Activate();
		}

		public string name { get { return _name; } }

		public void Activate() {
			_group.OnEntityAdded += OnEntityAdded;
			_group.OnEntityRemoved += OnEntityRemoved;
			var indices = _group.matcher.indices;
			foreach (var entity in _group) {
				OnEntityAdded(_group, entity, 0, indices.Length == 1 ? entity.GetComponent(indices[0]) : null);
			}
		}

		public void Deactivate() {
			_group.OnEntityAdded -= OnEntityAdded;
			_group.OnEntityRemoved -= OnEntityRemoved;
			foreach (var entities in _index.Values) {
				foreach (var entity in entities) {
					entity.Release(this);
				}
			}
			_index.Clear();
		}

		public HashSet<TEntity> GetEntities(TKey key) {
			HashSet<TEntity> entities;
			if (!_index.TryGetValue(key, out entities)) {
				entities = new HashSet<TEntity>();
				_index.Add(key, entities);
			}
			return entities;
		}

		void OnEntityAdded(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
			if (GetEntities(_getKey(entity, component)).Add(entity)) {
				entity.Retain(this);
			}
		}

		void OnEntityRemoved(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
			if (GetEntities(_getKey(entity, component)).Remove(entity)) {
				entity.Release(this);
			}
		}

		public override string ToString() {
			return "EntityIndex(" + _name + ")";
		}
	}
}
