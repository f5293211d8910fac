using Entitas;
using UnityEngine;

// Entity views: an instance of the prefab Resources/Prefabs/<asset> (taken from the pools for pool views) whose IView
// (a UnityView when the prefab has none) links it to the entity and creates the listeners of its behaviours.
public sealed class UnityViewService : Service, IViewService {
	public UnityViewService(Contexts contexts) : base(contexts) {
	}

	public void CreateView(IContext context, IViewableEntity entity) {
		var parentEntity = entity as IParentEntity;
		bool hasParent = parentEntity != null && parentEntity.hasParent;
		Transform parent = hasParent ? parentEntity.parent.value : null;
		bool worldPositionStays = hasParent && parentEntity.parent.worldPositionStays;

		GameObject prefab = Resources.Load<GameObject>(AssetPaths.ResourcesPath + entity.asset.name);
		GameObject instance;
		if (entity.isPoolView) {
			instance = PoolManager.Instance.PoolForObject(prefab).Pop(null);
			instance.transform.SetParent(parent, worldPositionStays);
		} else {
			instance = Object.Instantiate(prefab, parent, worldPositionStays);
		}

		IView view = instance.GetComponent<IView>() ?? instance.AddComponent<UnityView>();
		if (entity is IPositionEntity positionEntity && positionEntity.hasPosition) {
			view.SetPosition(positionEntity.position.value);
		}
		view.InitializeView(context, entity);
		entity.isAssetLoaded = true;
	}

	public void SetParent(IParentableEntity entity) {
		if (entity.hasView && entity.hasParent) {
			entity.view.value.SetParent(entity.parent.value, entity.parent.worldPositionStays);
		}
	}

	public void SetPosition(IPositionableEntity entity) {
		if (entity.hasView && entity.hasPosition) {
			entity.view.value.SetPosition(entity.position.value);
		}
	}

	public void SetSiblingIndex(MetaEntity entity) {
		if (entity.hasView && entity.hasSiblingIndex) {
			entity.view.value.SetSiblingIndex(entity.siblingIndex.value);
		}
	}

	// Destroys the view, then the entity.
	public void DestroyView(IDestroyableEntity entity) {
		if (entity is IViewableEntity viewableEntity) {
			DestroyView(viewableEntity);
		}
		entity.Destroy();
	}

	// Destroys the view (or returns it to its pool) and keeps the entity.
	public void DestroyView(IViewableEntity entity) {
		if (!entity.hasView) {
			return;
		}
		entity.view.value.DestroyView();
		if (entity.hasView) {
			entity.RemoveView();
		}
	}
}
