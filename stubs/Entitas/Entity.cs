// Stand-in for the Entitas 1.x runtime (Entitas): components, entities with component pools, their events and retain counting (AERC).
using System;
using System.Collections.Generic;
using System.Text;

namespace Entitas {

	public interface IComponent {
	}

	public delegate void EntityComponentChanged(IEntity entity, int index, IComponent component);
	public delegate void EntityComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent);
	public delegate void EntityEvent(IEntity entity);

	public interface IEntity : IAERC {
		event EntityComponentChanged OnComponentAdded;
		event EntityComponentChanged OnComponentRemoved;
		event EntityComponentReplaced OnComponentReplaced;
		event EntityEvent OnEntityReleased;
		event EntityEvent OnDestroyEntity;
		int totalComponents { get; }
		int creationIndex { get; }
		bool isEnabled { get; }
		ContextInfo contextInfo { get; }
		void AddComponent(int index, IComponent component);
		void RemoveComponent(int index);
		void ReplaceComponent(int index, IComponent component);
		IComponent GetComponent(int index);
		IComponent[] GetComponents();
		bool HasComponent(int index);
		bool HasComponents(int[] indices);
		bool HasAnyComponent(int[] indices);
		void RemoveAllComponents();
		Stack<IComponent> GetComponentPool(int index);
		IComponent CreateComponent(int index, Type type);
		T CreateComponent<T>(int index) where T : new();
		void Destroy();
	}

	public class Entity : IEntity {
		public event EntityComponentChanged OnComponentAdded;
		public event EntityComponentChanged OnComponentRemoved;
		public event EntityComponentReplaced OnComponentReplaced;
		public event EntityEvent OnEntityReleased;
		public event EntityEvent OnDestroyEntity;

		int _creationIndex;
		bool _isEnabled;
		IComponent[] _components;
		Stack<IComponent>[] _componentPools;
		ContextInfo _contextInfo;
		IAERC _aerc;
		IComponent[] _componentsCache;
		string _toStringCache;

		public int totalComponents { get { return _components.Length; } }
		public int creationIndex { get { return _creationIndex; } }
		public bool isEnabled { get { return _isEnabled; } }
		public ContextInfo contextInfo { get { return _contextInfo; } }
		public IAERC aerc { get { return _aerc; } }
		public int retainCount { get { return _aerc.retainCount; } }

		public void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc) {
			_components = new IComponent[totalComponents];
			_componentPools = componentPools;
			_contextInfo = contextInfo;
			// A null aerc is stored as it is here, so Retain, Release and retainCount then throw a
			// NullReferenceException; Entitas puts a new SafeAERC in its place when aerc is null.
			_aerc = aerc;
			Reactivate(creationIndex);
		}

		internal void Reactivate(int creationIndex) {
			_creationIndex = creationIndex;
			_isEnabled = true;
			_toStringCache = null;
		}

		public void AddComponent(int index, IComponent component) {
			CheckEnabled("add", index);
			if (HasComponent(index)) {
				// Every check in this class throws a plain EntitasException. Entitas throws
				// subclasses in these cases, such as EntityAlreadyHasComponentException,
				// EntityDoesNotHaveComponentException and EntityIsNotEnabledException, so a catch
				// for one of those types would miss these failures.
				throw new EntitasException("Cannot add component '" + NameOf(index) + "' to " + this + "!", "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
			}
			_components[index] = component;
			Changed();
			OnComponentAdded?.Invoke(this, index, component);
		}

		public void RemoveComponent(int index) {
			CheckEnabled("remove", index);
			if (!HasComponent(index)) {
				throw new EntitasException("Cannot remove component '" + NameOf(index) + "' from " + this + "!", "You should check if an entity has the component before removing it.");
			}
			Replace(index, null);
		}

		public void ReplaceComponent(int index, IComponent component) {
			CheckEnabled("replace", index);
			if (HasComponent(index)) {
				Replace(index, component);
			} else if (component != null) {
				AddComponent(index, component);
			}
		}

		void Replace(int index, IComponent replacement) {
			var previous = _components[index];
			if (replacement == previous) {
				OnComponentReplaced?.Invoke(this, index, previous, replacement);
				return;
			}
			_components[index] = replacement;
			Changed();
			if (replacement != null) {
				OnComponentReplaced?.Invoke(this, index, previous, replacement);
			} else {
				OnComponentRemoved?.Invoke(this, index, previous);
			}
			GetComponentPool(index).Push(previous);
		}

		void Changed() {
			_componentsCache = null;
			_toStringCache = null;
		}

		void CheckEnabled(string action, int index) {
			if (!_isEnabled) {
				throw new EntitasException("Cannot " + action + " component '" + NameOf(index) + "' of " + this + "!", "The entity is destroyed.");
			}
		}

		string NameOf(int index) {
			var names = _contextInfo == null ? null : _contextInfo.componentNames;
			return names != null && index < names.Length ? names[index] : index.ToString();
		}

		public IComponent GetComponent(int index) {
			if (!HasComponent(index)) {
				throw new EntitasException("Cannot get component '" + NameOf(index) + "' from " + this + "!", "You should check if an entity has the component before getting it.");
			}
			return _components[index];
		}

		public IComponent[] GetComponents() {
			if (_componentsCache == null) {
				var list = new List<IComponent>();
				foreach (var c in _components) {
					if (c != null) {
						list.Add(c);
					}
				}
				_componentsCache = list.ToArray();
			}
			return _componentsCache;
		}

		public bool HasComponent(int index) {
			return _components[index] != null;
		}

		public bool HasComponents(int[] indices) {
			foreach (var i in indices) {
				if (_components[i] == null) {
					return false;
				}
			}
			return true;
		}

		public bool HasAnyComponent(int[] indices) {
			foreach (var i in indices) {
				if (_components[i] != null) {
					return true;
				}
			}
			return false;
		}

		public void RemoveAllComponents() {
			for (int i = 0; i < _components.Length; i++) {
				if (_components[i] != null) {
					Replace(i, null);
				}
			}
		}

		public Stack<IComponent> GetComponentPool(int index) {
			return _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());
		}

		public IComponent CreateComponent(int index, Type type) {
			var pool = GetComponentPool(index);
			return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(type);
		}

		public T CreateComponent<T>(int index) where T : new() {
			var pool = GetComponentPool(index);
			return pool.Count > 0 ? (T)pool.Pop() : new T();
		}

		public void Retain(object owner) {
			_aerc.Retain(owner);
		}

		public void Release(object owner) {
			_aerc.Release(owner);
			if (_aerc.retainCount == 0) {
				OnEntityReleased?.Invoke(this);
			}
		}

		// Raises OnDestroyEntity; the context then removes the components and releases the entity.
		public void Destroy() {
			if (!_isEnabled) {
				throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
			}
			OnDestroyEntity?.Invoke(this);
		}

		internal void InternalDestroy() {
			_isEnabled = false;
			RemoveAllComponents();
			OnComponentAdded = null;
			OnComponentReplaced = null;
			OnComponentRemoved = null;
			OnDestroyEntity = null;
		}

		internal void RemoveAllOnEntityReleasedHandlers() {
			OnEntityReleased = null;
		}

		public override string ToString() {
			if (_toStringCache == null) {
				var sb = new StringBuilder("Entity_").Append(_creationIndex).Append('(');
				var components = GetComponents();
				for (int i = 0; i < components.Length; i++) {
					var name = components[i].GetType().Name;
					sb.Append(i == 0 ? "" : ", ").Append(name.EndsWith("Component") ? name.Substring(0, name.Length - 9) : name);
				}
				_toStringCache = sb.Append(')').ToString();
			}
			return _toStringCache;
		}
	}

	public interface IAERC {
		int retainCount { get; }
		void Retain(object owner);
		void Release(object owner);
	}

	// Automatic entity reference counting that knows its owners: the same owner cannot retain twice.
	public sealed class SafeAERC : IAERC {
		readonly IEntity _entity;
		readonly HashSet<object> _owners = new HashSet<object>();

		public SafeAERC(IEntity entity) {
			_entity = entity;
		}

		public int retainCount { get { return _owners.Count; } }

		public void Retain(object owner) {
			if (!_owners.Add(owner)) {
				// Entitas throws EntityIsAlreadyRetainedByOwnerException here and
				// EntityIsNotRetainedByOwnerException in Release; this stub throws a plain
				// EntitasException in both cases.
				throw new EntitasException("Entity is already retained by " + owner + "!", "An owner cannot retain " + _entity + " more than once.");
			}
		}

		public void Release(object owner) {
			if (!_owners.Remove(owner)) {
				throw new EntitasException("Entity is not retained by " + owner + "!", "An owner can only release " + _entity + " if it retained it.");
			}
		}
	}

	public class EntitasException : Exception {
		public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message) {
		}
	}
}
