/*
 * Callback contract that receives a MotionEntity together with a CardType value.
 */
using UnityEngine;

public interface IMotionAnyCardListener {
    void OnAnyCard(MotionEntity entity, CardType type);
}
