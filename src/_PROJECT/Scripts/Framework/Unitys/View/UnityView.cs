/*
 * Binds a Unity GameObject to an entity as its view. Initialising adds the View component, links
 * the object and lets each IEventListener on it subscribe. DestroyView undoes this: it
 * unsubscribes listeners, unlinks, and then either returns the object to the pool or destroys it.
 * OnDestroy covers objects destroyed while still linked.
 */
using Entitas.Unity;
using UnityEngine;

public class UnityView : MonoBehaviour, IView {
    Entitas.Unity.EntityLink entityLink;

    public void InitializeView(Entitas.IContext context, IViewableEntity entity) {
        ( (IViewEntity) entity ).AddView(this);

        entityLink = gameObject.Link(entity);

        // Listeners run after AddView and the link, so they see both in place.
        var eventListeners = gameObject.GetComponents<IEventListener>();
        foreach (var eventListener in eventListeners) {
            eventListener.CreateListeners(entity);
        }
    }

    public void SetActive(bool isActive) {
        gameObject.SetActive(isActive);
    }

    public void SetParent(Transform parent, bool worldPositionStays = false) {
        transform.SetParent(parent, worldPositionStays);
    }

    public Vector3 GetPosition() {
        return transform.position;
    }

    public void SetPosition(Vector3 position) {
        transform.position = position;
    }

    public void SetRotation(Quaternion rotation) {
        transform.rotation = rotation;
    }

    public void SetAsLastSibling() {
        transform.SetAsLastSibling();
    }

    public void SetSiblingIndex(int idx) {
        transform.SetSiblingIndex(idx);
    }

    public void DestroyView() {
        var entity = (IViewableEntity) entityLink.entity;

        var parentableEntity = entity as IParentableEntity;
        // Parent and sibling index components are removed first, while the view is still linked.
        if (parentableEntity != null && parentableEntity.hasParent) {
            parentableEntity.RemoveParent();
        }

        var metaEntity = entity as MetaEntity;
        if (metaEntity != null && metaEntity.hasSiblingIndex) {
            metaEntity.RemoveSiblingIndex();
        }

        var isFromPool = entity.isPoolView;

        UnlinkGameObject();

        // A pooled view clears the entity's pool flag and is returned for reuse; any other view is
        // destroyed.
        if (isFromPool) {
            entity.isPoolView = false;
            ObjectPoolHelper.ReturnToPool(gameObject);
        }
        else {
            Destroy(gameObject);
        }

        entity.isAssetLoaded = false;
    }

    /// <summary>
    /// Acts only when the object is destroyed while still linked; DestroyView unlinks first, which
    /// clears the link's entity.
    /// </summary>
    void OnDestroy() {
        if (entityLink.entity != null) {
            var entity = (IViewableEntity)entityLink.entity;
            entity.RemoveView();
            entity.isAssetLoaded = false;
            UnlinkGameObject();
        }
    }

    Transform IView.Transform {
        get { return transform; }
    }

    GameObject IView.GameObject {
        get { return gameObject; }
    }

    /// <summary>
    /// Listeners unsubscribe before the link is dropped.
    /// </summary>
    void UnlinkGameObject() {
        var eventListeners = gameObject.GetComponents<IEventListener>();
        foreach (var eventListener in eventListeners) {
            eventListener.DestroyListeners();
        }
        gameObject.Unlink();
    }
}
