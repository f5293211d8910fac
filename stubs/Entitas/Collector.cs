// Stand-in for the Entitas 1.x runtime (Entitas): collectors that gather (and retain) the entities added to or removed from groups.
using System.Collections.Generic;
using System.Linq;

namespace Entitas {

	public enum GroupEvent {
		Added,
		Removed,
		AddedOrRemoved
	}

	public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity {
		public readonly IMatcher<TEntity> matcher;
		public readonly GroupEvent groupEvent;

		public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent) {
			this.matcher = matcher;
			this.groupEvent = groupEvent;
		}
	}

	public static class TriggerOnEventMatcherExtension {
		public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
			return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
		}

		public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
			return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
		}

		public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
			return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
		}
	}

	public static class CollectorContextExtension {
		public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity {
			return context.CreateCollector(matcher.Added());
		}

		public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity {
			var groups = triggers.Select(t => context.GetGroup(t.matcher)).ToArray();
			return new Collector<TEntity>(groups, triggers.Select(t => t.groupEvent).ToArray());
		}
	}

	public interface ICollector {
		int count { get; }
		void Activate();
		void Deactivate();
		void ClearCollectedEntities();
		IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity;
	}

	public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity {
		HashSet<TEntity> collectedEntities { get; }
	}

	public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity {
		readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();
		readonly IGroup<TEntity>[] _groups;
		readonly GroupEvent[] _groupEvents;
		readonly GroupChanged<TEntity> _addEntity;

		public Collector(IGroup<TEntity> group, GroupEvent groupEvent) : this(new[] { group }, new[] { groupEvent }) {
		}

		public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents) {
			if (groups.Length != groupEvents.Length) {
				// Entitas throws a CollectorException when the counts differ; this stub throws a
				// plain EntitasException with its own message, so a catch for CollectorException
				// would not match here.
				throw new EntitasException("Cannot create a collector of " + groups.Length + " groups and " + groupEvents.Length + " group events!", "Give one group event per group.");
			}
			_groups = groups;
			_groupEvents = groupEvents;
			_addEntity = AddEntity;
			Activate();
		}

		public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }
		public int count { get { return _collectedEntities.Count; } }

		public void Activate() {
			for (int i = 0; i < _groups.Length; i++) {
				var group = _groups[i];
				var groupEvent = _groupEvents[i];
				group.OnEntityAdded -= _addEntity;
				group.OnEntityRemoved -= _addEntity;
				if (groupEvent != GroupEvent.Removed) {
					group.OnEntityAdded += _addEntity;
				}
				if (groupEvent != GroupEvent.Added) {
					group.OnEntityRemoved += _addEntity;
				}
			}
		}

		public void Deactivate() {
			foreach (var group in _groups) {
				group.OnEntityAdded -= _addEntity;
				group.OnEntityRemoved -= _addEntity;
			}
			ClearCollectedEntities();
		}

		public IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity {
			return _collectedEntities.Cast<TCast>();
		}

		public void ClearCollectedEntities() {
			foreach (var entity in _collectedEntities) {
				entity.Release(this);
			}
			_collectedEntities.Clear();
		}

		void AddEntity(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
			if (_collectedEntities.Add(entity)) {
				entity.Retain(this);
			}
		}

		public override string ToString() {
			return "Collector(" + string.Join(", ", _groups.Select(g => g.ToString())) + ")";
		}
	}
}
