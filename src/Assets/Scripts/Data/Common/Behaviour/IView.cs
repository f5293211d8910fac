/*
 * Wraps a Unity GameObject and its Transform for an entity. InitializeView binds the view to an
 * Entitas context and entity; the other members toggle, parent, move, rotate, order or destroy it.
 */
using Entitas;
using UnityEngine;

public interface IView
{
    void InitializeView(IContext context, IViewableEntity entity);
    void SetActive(bool isActive);
    void SetParent(Transform parent, bool worldPositionStays = false);
    Vector3 GetPosition();
    void SetPosition(Vector3 position);
    void SetRotation (Quaternion rotation);
    void SetAsLastSibling();
    void SetSiblingIndex(int idx);
    void DestroyView();
    Transform Transform { get; }
    GameObject GameObject { get; }
}
