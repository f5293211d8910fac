// Stand-in for Entitas.CodeGeneration.Attributes (Entitas 1.x): the attributes that steer the code generator; at run time they only mark components.
using System;

namespace Entitas.CodeGeneration.Attributes {

	public class ContextAttribute : Attribute {
		public readonly string contextName;

		public ContextAttribute(string contextName) {
			this.contextName = contextName;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class UniqueAttribute : Attribute {
	}

	public enum EventTarget {
		Any,
		Self
	}

	public enum EventType {
		Added,
		Removed
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class EventAttribute : Attribute {
		public readonly EventTarget eventTarget;
		public readonly EventType eventType;
		public readonly int priority;

		public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0) {
			this.eventTarget = eventTarget;
			this.eventType = eventType;
			this.priority = priority;
		}
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class EntityIndexAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class DontGenerateAttribute : Attribute {
		public readonly bool generateIndex;

		public DontGenerateAttribute(bool generateIndex = true) {
			this.generateIndex = generateIndex;
		}
	}
}
