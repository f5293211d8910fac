/*
 * Callback contract that receives a UiEntity and a CollectionNodeType value.
 */
using UnityEngine;

public interface IAnyCollectionNodeListener {
    void OnAnyCollectionNode(UiEntity entity, CollectionNodeType type);
}
