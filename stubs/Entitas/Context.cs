// Stand-in for the Entitas 1.x runtime (Entitas): contexts that create, reuse and destroy entities and keep their groups and entity indices.
using System;
using System.Collections.Generic;

namespace Entitas {

	public class ContextInfo {
		public readonly string name;
		public readonly string[] componentNames;
		public readonly Type[] componentTypes;

		public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
			this.name = name;
			this.componentNames = componentNames;
			this.componentTypes = componentTypes;
		}
	}

	public interface IContexts {
		IContext[] allContexts { get; }
	}

	public interface IContext {
		int totalComponents { get; }
		int count { get; }
		ContextInfo contextInfo { get; }
		void DestroyAllEntities();
		void AddEntityIndex(IEntityIndex entityIndex);
		IEntityIndex GetEntityIndex(string name);
		void Reset();
	}

	public interface IContext<TEntity> : IContext where TEntity : class, IEntity {
		TEntity CreateEntity();
		bool HasEntity(TEntity entity);
		TEntity[] GetEntities();
		IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
	}

	public static class ContextExtension {
		public static TEntity[] GetEntities<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity {
			return context.GetGroup(matcher).GetEntities();
		}
	}

	/// <summary>
	/// Unlike Entitas's Context, this stub raises no OnEntityCreated, OnEntityWillBeDestroyed,
	/// OnEntityDestroyed or OnGroupCreated events and has no methods for clearing component pools.
	/// </summary>
	public class Context<TEntity> : IContext<TEntity> where TEntity : Entity {
		readonly int _totalComponents;
		readonly int _startCreationIndex;
		readonly ContextInfo _contextInfo;
		readonly Func<IEntity, IAERC> _aercFactory;
		readonly Func<TEntity> _entityFactory;
		readonly Stack<IComponent>[] _componentPools;
		readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
		readonly Stack<TEntity> _reusableEntities = new Stack<TEntity>();
		readonly HashSet<TEntity> _retainedEntities = new HashSet<TEntity>();
		readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
		readonly List<Group<TEntity>>[] _groupsForIndex;
		readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
		readonly EntityComponentChanged _cachedComponentChanged;
		readonly EntityComponentReplaced _cachedComponentReplaced;
		readonly EntityEvent _cachedEntityReleased;
		readonly EntityEvent _cachedDestroyEntity;
		int _creationIndex;
		TEntity[] _entitiesCache;

		/// <summary>
		/// Entitas throws when contextInfo has a different number of component names than
		/// totalComponents; this stub accepts any length.
		/// </summary>
		public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory, Func<TEntity> entityFactory) {
			_totalComponents = totalComponents;
			_startCreationIndex = _creationIndex = startCreationIndex;
			// With no contextInfo, Entitas names the components "Index 0", "Index 1" and so on;
			// this stub leaves every name null.
			_contextInfo = contextInfo ?? new ContextInfo("Unnamed Context", new string[totalComponents], new Type[totalComponents]);
			_aercFactory = aercFactory ?? (entity => new SafeAERC(entity));
			_entityFactory = entityFactory;
			_componentPools = new Stack<IComponent>[totalComponents];
			_groupsForIndex = new List<Group<TEntity>>[totalComponents];
			_cachedComponentChanged = UpdateGroupsComponentAddedOrRemoved;
			_cachedComponentReplaced = UpdateGroupsComponentReplaced;
			_cachedEntityReleased = OnEntityReleased;
			_cachedDestroyEntity = OnDestroyEntity;
		}

		public int totalComponents { get { return _totalComponents; } }
		public Stack<IComponent>[] componentPools { get { return _componentPools; } }
		public ContextInfo contextInfo { get { return _contextInfo; } }
		public int count { get { return _entities.Count; } }

		public TEntity CreateEntity() {
			TEntity entity;
			if (_reusableEntities.Count > 0) {
				entity = _reusableEntities.Pop();
				entity.Reactivate(_creationIndex++);
			} else {
				entity = _entityFactory();
				entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo, _aercFactory(entity));
			}
			_entities.Add(entity);
			entity.Retain(this);
			_entitiesCache = null;
			entity.OnComponentAdded += _cachedComponentChanged;
			entity.OnComponentRemoved += _cachedComponentChanged;
			entity.OnComponentReplaced += _cachedComponentReplaced;
			entity.OnEntityReleased += _cachedEntityReleased;
			entity.OnDestroyEntity += _cachedDestroyEntity;
			return entity;
		}

		public void DestroyAllEntities() {
			foreach (var entity in GetEntities()) {
				entity.Destroy();
			}
			_entities.Clear();
			if (_retainedEntities.Count != 0) {
				// Entitas throws its own exception subclasses here and at the other checks of this
				// class; this stub throws a plain EntitasException.
				throw new EntitasException(this + " still has " + _retainedEntities.Count + " retained entities!", "Check that all entities are released (collectors, reactive systems, entity indices, EntityLinks).");
			}
		}

		public bool HasEntity(TEntity entity) {
			return _entities.Contains(entity);
		}

		public TEntity[] GetEntities() {
			if (_entitiesCache == null) {
				_entitiesCache = new TEntity[_entities.Count];
				_entities.CopyTo(_entitiesCache);
			}
			return _entitiesCache;
		}

		public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher) {
			Group<TEntity> group;
			if (!_groups.TryGetValue(matcher, out group)) {
				group = new Group<TEntity>(matcher);
				foreach (var entity in GetEntities()) {
					group.HandleEntitySilently(entity);
				}
				_groups.Add(matcher, group);
				foreach (var index in matcher.indices) {
					(_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
				}
			}
			return group;
		}

		public void AddEntityIndex(IEntityIndex entityIndex) {
			if (_entityIndices.ContainsKey(entityIndex.name)) {
				throw new EntitasException("Cannot add EntityIndex '" + entityIndex.name + "' to " + this + "!", "An EntityIndex with this name has already been added.");
			}
			_entityIndices.Add(entityIndex.name, entityIndex);
		}

		public IEntityIndex GetEntityIndex(string name) {
			IEntityIndex entityIndex;
			if (!_entityIndices.TryGetValue(name, out entityIndex)) {
				throw new EntitasException("Cannot get EntityIndex '" + name + "' from " + this + "!", "No EntityIndex with this name has been added.");
			}
			return entityIndex;
		}

		public void Reset() {
			DestroyAllEntities();
			_creationIndex = _startCreationIndex;
		}

		void UpdateGroupsComponentAddedOrRemoved(IEntity entity, int index, IComponent component) {
			var groups = _groupsForIndex[index];
			if (groups == null) {
				return;
			}
			var tEntity = (TEntity)entity;
			// First every group takes or drops the entity, then the events are raised, so handlers see all groups up to date.
			var events = new GroupChanged<TEntity>[groups.Count];
			for (int i = 0; i < events.Length; i++) {
				events[i] = groups[i].HandleEntity(tEntity);
			}
			for (int i = 0; i < events.Length; i++) {
				events[i]?.Invoke(groups[i], tEntity, index, component);
			}
		}

		void UpdateGroupsComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
			var groups = _groupsForIndex[index];
			if (groups != null) {
				for (int i = 0, n = groups.Count; i < n; i++) {
					groups[i].UpdateEntity((TEntity)entity, index, previousComponent, newComponent);
				}
			}
		}

		void OnEntityReleased(IEntity entity) {
			var tEntity = (TEntity)entity;
			if (tEntity.isEnabled) {
				throw new EntitasException("Cannot release " + entity + "!", "The entity is not destroyed yet.");
			}
			tEntity.RemoveAllOnEntityReleasedHandlers();
			_retainedEntities.Remove(tEntity);
			_reusableEntities.Push(tEntity);
		}

		void OnDestroyEntity(IEntity entity) {
			var tEntity = (TEntity)entity;
			if (!_entities.Remove(tEntity)) {
				throw new EntitasException("Cannot destroy " + entity + "!", "The entity does not belong to " + this + ".");
			}
			_entitiesCache = null;
			tEntity.InternalDestroy();
			if (tEntity.retainCount == 1) {
				tEntity.RemoveAllOnEntityReleasedHandlers();
				_reusableEntities.Push(tEntity);
			} else {
				_retainedEntities.Add(tEntity);
			}
			tEntity.Release(this);
		}

		public override string ToString() {
			return _contextInfo.name;
		}
	}
}
