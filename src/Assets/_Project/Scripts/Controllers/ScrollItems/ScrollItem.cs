/*
 * Registers an item with its nearest ScrollItems ancestor, which shows or hides the item's
 * disableRoots based on whether the item's world rect overlaps the container. The local rect is
 * turned into world space by the ScrollItems helper. Registration is redone when the parent
 * changes and dropped on destroy. Two inspector buttons edit the rect through a temporary
 * BoxCollider2D.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

public class ScrollItem : MonoBehaviour
{
    [SerializeField]
    private Rect rect;
    [SerializeField]
    private GameObject[] disableRoots;

    private BoxCollider2D boxColliderRectangleBuilder;
    private ScrollItems scrollItems;
    private bool isHided;

    public Rect RectWorld => ScrollItems.GetWorldRectFromRectTransform(transform, rect);

    public bool IsHideItem
    {
        get => isHided;
        set
        {
            // The container sets this every frame, so the early return avoids toggling the objects
            // when nothing changed.
            if (isHided == value)
            {
                return;
            }
            isHided = value;
            foreach (var item in disableRoots)
            {
                item.SetActive(!isHided);
            }
        }
    }

    private void Start()
    {
        OnTransformParentChanged();
    }

    private void OnTransformParentChanged()
    {
        // Leaves the old container first, so a reparented item does not stay in its previous
        // container's list.
        if (scrollItems != null)
        {
            scrollItems.RemoveScrollItem(this);
        }
        scrollItems = GetComponentInParent<ScrollItems>();
        if (scrollItems != null)
        {
            scrollItems.AddScrollItem(this);
        }
    }

    private void OnDestroy()
    {
        if (scrollItems != null)
        {
            scrollItems.RemoveScrollItem(this);
        }
    }

    public void DrawGizmos()
    {
        Rect rectTemp = ScrollItems.GetWorldRectFromRectTransform(transform, rect);

        Gizmos.DrawSphere(new Vector3(rectTemp.xMin, rectTemp.yMin, transform.position.z), 0.2f);
        Gizmos.DrawSphere(new Vector3(rectTemp.xMax, rectTemp.yMin, transform.position.z), 0.2f);
        Gizmos.DrawSphere(new Vector3(rectTemp.xMax, rectTemp.yMax, transform.position.z), 0.2f);
        Gizmos.DrawSphere(new Vector3(rectTemp.xMin, rectTemp.yMax, transform.position.z), 0.2f);
    }


    [Button]
    private void ShowRectangleWithHelpBoxCollider()
    {
        // Collider size and offset copy the rect so it can be edited in the scene view;
        // SetRectangleWithHelpBoxCollider copies them back.
        boxColliderRectangleBuilder = gameObject.AddComponent<BoxCollider2D>();
        boxColliderRectangleBuilder.size = this.rect.size;
        boxColliderRectangleBuilder.offset = this.rect.center;
    }

    [Button]
    private void SetRectangleWithHelpBoxCollider()
    {
        // The collider reference is held only in a non-serialized field, so
        // ShowRectangleWithHelpBoxCollider must have run in the same session.
        if (boxColliderRectangleBuilder == null)
        {
            throw new Exception($"Need create rectangle builder to apply settings!");
        }

        // Size is set before center because Rect's center setter moves the position and keeps the
        // size; the other order would shift the rect off the collider's offset.
        this.rect.size = boxColliderRectangleBuilder.size;
        this.rect.center = boxColliderRectangleBuilder.offset;
        DestroyImmediate(boxColliderRectangleBuilder);
    }
}
