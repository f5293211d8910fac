/*
 * Paired by name with IMotionAnyCardListener, but its callback carries no CardType.
 */
using UnityEngine;

public interface IMotionAnyCardRemovedListener {
    void OnAnyCardRemoved(MotionEntity entity);
}
