/*
 * Adapts an existing GameObject to IView without linking it to an entity. Transform and activity
 * calls go straight through, while InitializeView and DestroyView do nothing, so the object's
 * lifetime stays with its owner.
 */
using UnityEngine;

public class ViewDecorator : IView {
    readonly GameObject gameObject;

    public ViewDecorator(GameObject gameObject) {
        this.gameObject = gameObject;
        // Transform is cached once here; its setter is private and is used nowhere else.
        Transform = gameObject.transform;
    }

    public void InitializeView(Entitas.IContext context, IViewableEntity entity) {
    }

    public void SetActive(bool isActive) {
        gameObject.SetActive(isActive);
    }

    public void SetParent(Transform parent, bool worldPositionStays = false) {
        Transform.SetParent(parent, worldPositionStays);
    }

    public Vector3 GetPosition() {
        return Transform.position;
    }

    public void SetPosition(Vector3 position) {
        Transform.position = position;
    }

    public void SetRotation(Quaternion rotation) {
        Transform.rotation = rotation;
    }

    public void SetAsLastSibling() {
        Transform.SetAsLastSibling();
    }

    public void SetSiblingIndex(int idx) {
        Transform.SetSiblingIndex(idx);
    }

    public void DestroyView() {
    }

    public Transform Transform { get; private set; }
    public GameObject GameObject { get { return gameObject; } }
}
