// Stand-in for the Entitas 1.x runtime (Entitas): groups, the always up-to-date sets of a context's entities that match a matcher.
using System.Collections;
using System.Collections.Generic;

namespace Entitas {

	public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component) where TEntity : class, IEntity;
	public delegate void GroupUpdated<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent previousComponent, IComponent newComponent) where TEntity : class, IEntity;

	public interface IGroup<TEntity> : IEnumerable<TEntity> where TEntity : class, IEntity {
		event GroupChanged<TEntity> OnEntityAdded;
		event GroupChanged<TEntity> OnEntityRemoved;
		event GroupUpdated<TEntity> OnEntityUpdated;
		int count { get; }
		IMatcher<TEntity> matcher { get; }
		bool ContainsEntity(TEntity entity);
		TEntity[] GetEntities();
		List<TEntity> GetEntities(List<TEntity> buffer);
		TEntity GetSingleEntity();
	}

	/// <summary>
	/// Unlike Entitas's Group, this stub lacks RemoveAllEventHandlers and the HandleEntity overload
	/// that raises the add or remove event at once.
	/// </summary>
	public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity {
		public event GroupChanged<TEntity> OnEntityAdded;
		public event GroupChanged<TEntity> OnEntityRemoved;
		public event GroupUpdated<TEntity> OnEntityUpdated;

		readonly IMatcher<TEntity> _matcher;
		readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
		TEntity[] _entitiesCache;
		TEntity _singleEntityCache;

		public Group(IMatcher<TEntity> matcher) {
			_matcher = matcher;
		}

		public int count { get { return _entities.Count; } }
		public IMatcher<TEntity> matcher { get { return _matcher; } }

		public void HandleEntitySilently(TEntity entity) {
			if (_matcher.Matches(entity)) {
				Add(entity);
			} else {
				Remove(entity);
			}
		}

		// Updates membership without raising events and returns the event to raise (or null).
		public GroupChanged<TEntity> HandleEntity(TEntity entity) {
			if (_matcher.Matches(entity)) {
				return Add(entity) ? OnEntityAdded : null;
			}
			return Remove(entity) ? OnEntityRemoved : null;
		}

		public void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
			if (_entities.Contains(entity)) {
				OnEntityRemoved?.Invoke(this, entity, index, previousComponent);
				OnEntityAdded?.Invoke(this, entity, index, newComponent);
				OnEntityUpdated?.Invoke(this, entity, index, previousComponent, newComponent);
			}
		}

		bool Add(TEntity entity) {
			if (!entity.isEnabled || !_entities.Add(entity)) {
				return false;
			}
			_entitiesCache = null;
			_singleEntityCache = null;
			entity.Retain(this);
			return true;
		}

		bool Remove(TEntity entity) {
			if (!_entities.Remove(entity)) {
				return false;
			}
			_entitiesCache = null;
			_singleEntityCache = null;
			entity.Release(this);
			return true;
		}

		public bool ContainsEntity(TEntity entity) {
			return _entities.Contains(entity);
		}

		public TEntity[] GetEntities() {
			if (_entitiesCache == null) {
				_entitiesCache = new TEntity[_entities.Count];
				_entities.CopyTo(_entitiesCache);
			}
			return _entitiesCache;
		}

		public List<TEntity> GetEntities(List<TEntity> buffer) {
			buffer.Clear();
			buffer.AddRange(_entities);
			return buffer;
		}

		public TEntity GetSingleEntity() {
			if (_singleEntityCache == null) {
				if (_entities.Count > 1) {
					// Entitas throws its GroupSingleEntityException here; this stub throws a plain
					// EntitasException.
					throw new EntitasException("Cannot get the single entity from " + this + "!", "The group contains " + _entities.Count + " entities.");
				}
				foreach (var entity in _entities) {
					_singleEntityCache = entity;
				}
			}
			return _singleEntityCache;
		}

		// Enumerates a snapshot, so entities may change while the caller iterates.
		public IEnumerator<TEntity> GetEnumerator() {
			// Entitas enumerates the live set instead, so there, changing the group inside a
			// foreach throws.
			return ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public override string ToString() {
			return "Group(" + _matcher + ")";
		}
	}
}
