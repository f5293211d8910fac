/*
 * Callback that receives an ability entity and its Unity Transform.
 */
using UnityEngine;

public interface ITransformListener {
    void OnTransform(AbilityEntity entity, Transform value);
}
