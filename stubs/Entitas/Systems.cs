// Stand-in for the Entitas 1.x runtime (Entitas): system interfaces, Systems (nested feature lists), reactive and multi-reactive systems.
using System.Collections.Generic;

namespace Entitas {

	public interface ISystem {
	}

	public interface IInitializeSystem : ISystem {
		void Initialize();
	}

	public interface IExecuteSystem : ISystem {
		void Execute();
	}

	public interface ICleanupSystem : ISystem {
		void Cleanup();
	}

	public interface ITearDownSystem : ISystem {
		void TearDown();
	}

	public interface IReactiveSystem : IExecuteSystem {
		void Activate();
		void Deactivate();
		void Clear();
	}

	public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem {
		readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
		readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
		readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
		readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

		public Systems Add(ISystem system) {
			if (system is IInitializeSystem initializeSystem) {
				_initializeSystems.Add(initializeSystem);
			}
			if (system is IExecuteSystem executeSystem) {
				_executeSystems.Add(executeSystem);
			}
			if (system is ICleanupSystem cleanupSystem) {
				_cleanupSystems.Add(cleanupSystem);
			}
			if (system is ITearDownSystem tearDownSystem) {
				_tearDownSystems.Add(tearDownSystem);
			}
			return this;
		}

		public void Initialize() {
			foreach (var system in _initializeSystems) {
				system.Initialize();
			}
		}

		public void Execute() {
			foreach (var system in _executeSystems) {
				system.Execute();
			}
		}

		public void Cleanup() {
			foreach (var system in _cleanupSystems) {
				system.Cleanup();
			}
		}

		public void TearDown() {
			foreach (var system in _tearDownSystems) {
				system.TearDown();
			}
		}

		public void ActivateReactiveSystems() {
			foreach (var system in _executeSystems) {
				(system as IReactiveSystem)?.Activate();
				(system as Systems)?.ActivateReactiveSystems();
			}
		}

		public void DeactivateReactiveSystems() {
			foreach (var system in _executeSystems) {
				(system as IReactiveSystem)?.Deactivate();
				(system as Systems)?.DeactivateReactiveSystems();
			}
		}

		public void ClearReactiveSystems() {
			foreach (var system in _executeSystems) {
				(system as IReactiveSystem)?.Clear();
				(system as Systems)?.ClearReactiveSystems();
			}
		}
	}

	/// <summary>
	/// Entitas gives ReactiveSystem a finalizer that calls Deactivate; this stub has none. A system
	/// dropped without Deactivate therefore leaves its collector subscribed to its groups, and that
	/// collector keeps retaining the entities it gathers.
	/// </summary>
	public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity {
		readonly ICollector<TEntity> _collector;
		readonly List<TEntity> _buffer = new List<TEntity>();

		protected ReactiveSystem(IContext<TEntity> context) {
			_collector = GetTrigger(context);
		}

		protected ReactiveSystem(ICollector<TEntity> collector) {
			_collector = collector;
		}

		protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
		protected abstract bool Filter(TEntity entity);
		protected abstract void Execute(List<TEntity> entities);

		public void Activate() {
			_collector.Activate();
		}

		public void Deactivate() {
			_collector.Deactivate();
		}

		public void Clear() {
			_collector.ClearCollectedEntities();
		}

		// Filters the collected entities, retains them for the call and runs Execute(list) if any passed.
		public void Execute() {
			if (_collector.count == 0) {
				return;
			}
			foreach (var entity in _collector.collectedEntities) {
				if (Filter(entity)) {
					entity.Retain(this);
					_buffer.Add(entity);
				}
			}
			_collector.ClearCollectedEntities();
			if (_buffer.Count == 0) {
				return;
			}
			try {
				Execute(_buffer);
			} finally {
				foreach (var entity in _buffer) {
					entity.Release(this);
				}
				_buffer.Clear();
			}
		}

		public override string ToString() {
			return "ReactiveSystem(" + GetType().Name + ")";
		}
	}

	public abstract class MultiReactiveSystem<TEntity, TContexts> : IReactiveSystem where TEntity : class, IEntity where TContexts : class, IContexts {
		readonly ICollector[] _collectors;
		readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();
		readonly List<TEntity> _buffer = new List<TEntity>();

		protected MultiReactiveSystem(TContexts contexts) {
			_collectors = GetTrigger(contexts);
		}

		protected abstract ICollector[] GetTrigger(TContexts contexts);
		protected abstract bool Filter(TEntity entity);
		protected abstract void Execute(List<TEntity> entities);

		public void Activate() {
			foreach (var collector in _collectors) {
				collector.Activate();
			}
		}

		public void Deactivate() {
			foreach (var collector in _collectors) {
				collector.Deactivate();
			}
		}

		public void Clear() {
			foreach (var collector in _collectors) {
				collector.ClearCollectedEntities();
			}
		}

		public void Execute() {
			foreach (var collector in _collectors) {
				if (collector.count != 0) {
					_collectedEntities.UnionWith(collector.GetCollectedEntities<TEntity>());
				}
			}
			foreach (var entity in _collectedEntities) {
				if (Filter(entity)) {
					entity.Retain(this);
					_buffer.Add(entity);
				}
			}
			_collectedEntities.Clear();
			Clear();
			if (_buffer.Count == 0) {
				return;
			}
			try {
				Execute(_buffer);
			} finally {
				foreach (var entity in _buffer) {
					entity.Release(this);
				}
				_buffer.Clear();
			}
		}

		public override string ToString() {
			return "MultiReactiveSystem(" + GetType().Name + ")";
		}
	}
}
