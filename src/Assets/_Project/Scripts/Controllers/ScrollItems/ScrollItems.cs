/*
 * Shows registered ScrollItem children whose world rect overlaps this RectTransform's world rect
 * and hides the rest, rechecked every Update. Items add and remove themselves through
 * AddScrollItem and RemoveScrollItem. Awake creates the list, so registration must come after it.
 * Optional gizmos draw the container's and items' corners, only while playing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScrollItems : MonoBehaviour
{
    [SerializeField]
    public bool isShowMainScrollCorners;
    [SerializeField]
    public bool isShowItemsCorners;

    private List<ScrollItem> scrollItems;
    private Rect worldRectScroll;
    private RectTransform rectTransform;

    private void Awake()
    {
        scrollItems = new List<ScrollItem>();
        rectTransform = GetComponent<RectTransform>();
    }

    private void Update()
    {
        // Recomputed every frame so scrolling or moving the container is picked up.
        worldRectScroll = GetWorldRectFromRectTransform(rectTransform);

        foreach (var item in scrollItems)
        {
            // Overlaps uses strict comparisons, so an item that only touches the border counts as
            // outside and is hidden.
            if (worldRectScroll.Overlaps(item.RectWorld))
            {
                item.IsHideItem = false;
            }
            else
            {
                item.IsHideItem = true;
            }
        }
    }

    private void OnDrawGizmos()
    {
        // The list and worldRectScroll are filled only at runtime.
        if (!Application.isPlaying)
        {
            return;
        }

        if (isShowMainScrollCorners)
        {
            // Only this corner's z is used, as the depth for the corner spheres.
            Vector3 sizeOneBorder = rectTransform.TransformPoint(new Vector2(rectTransform.rect.xMax, rectTransform.rect.yMax));
            Gizmos.DrawSphere((Vector3)worldRectScroll.min + Vector3.forward * sizeOneBorder.z, 0.5f);
            Gizmos.DrawSphere((Vector3)worldRectScroll.max + Vector3.forward * sizeOneBorder.z, 0.5f);
            Gizmos.DrawSphere(new Vector3(worldRectScroll.xMin, worldRectScroll.yMax, sizeOneBorder.z), 0.5f);
            Gizmos.DrawSphere(new Vector3(worldRectScroll.xMax, worldRectScroll.yMin, sizeOneBorder.z), 0.5f);
        }

        if (isShowItemsCorners)
        {
            foreach (var item in scrollItems)
            {
                item.DrawGizmos();
            }
        }
    }

    public void AddScrollItem(ScrollItem scrollItem)
    {
        scrollItems.Add(scrollItem);
    }
    
    public void RemoveScrollItem(ScrollItem scrollItem)
    {
        scrollItems.Remove(scrollItem);
    }

    public static Rect GetWorldRectFromRectTransform(RectTransform rectTransform)
    {
        return GetWorldRectFromRectTransform(rectTransform.transform, rectTransform.rect);
    }

    /// <summary>
    /// Transforms the min and max corners and uses their difference as the size, dropping z.
    /// Example: local rect (0,0,100,50) on a transform at world (5,0) with scale 0.01 gives
    /// position (5,0) and size (1,0.5).
    /// </summary>
    public static Rect GetWorldRectFromRectTransform(Transform transform, Rect localRect)
    {
        Rect worldRect = new Rect();
        worldRect.position = transform.TransformPoint(new Vector2(localRect.xMin, localRect.yMin));
        Vector2 sizeOneBorder = transform.TransformPoint(new Vector2(localRect.xMax, localRect.yMax)) - (Vector3)worldRect.position;
        worldRect.size = sizeOneBorder;
        return worldRect;
    }
}
