// Stand-in for Entitas.Unity and Entitas.VisualDebugging.Unity (Entitas 1.x Unity add-ons): EntityLink, which ties a GameObject to an entity it retains, and the DontDrawComponent marker.
using System;
using UnityEngine;

namespace Entitas.Unity {

	/// <summary>
	/// Unlike Entitas's EntityLink, this stub has no OnDestroy check, so destroying a GameObject
	/// that is still linked logs no warning.
	/// </summary>
	public class EntityLink : MonoBehaviour {
		IEntity _entity;

		public IEntity entity { get { return _entity; } }

		public void Link(IEntity entity) {
			if (_entity != null) {
				throw new EntitasException("EntityLink is already linked to " + _entity + "!", "Unlink() it first.");
			}
			_entity = entity;
			_entity.Retain(this);
		}

		public void Unlink() {
			if (_entity == null) {
				throw new EntitasException("EntityLink is already unlinked!", "Link() it first.");
			}
			_entity.Release(this);
			_entity = null;
		}

		public override string ToString() {
			return "EntityLink(" + gameObject.name + ")";
		}
	}

	public static class EntityLinkExtension {
		public static EntityLink GetEntityLink(this GameObject gameObject) {
			return gameObject.GetComponent<EntityLink>();
		}

		public static EntityLink Link(this GameObject gameObject, IEntity entity) {
			var link = gameObject.GetEntityLink();
			if (link == null) {
				link = gameObject.AddComponent<EntityLink>();
			}
			link.Link(entity);
			return link;
		}

		public static void Unlink(this GameObject gameObject) {
			gameObject.GetEntityLink().Unlink();
		}
	}
}

namespace Entitas.VisualDebugging.Unity {

	[AttributeUsage(AttributeTargets.Class)]
	public class DontDrawComponentAttribute : Attribute {
	}
}
