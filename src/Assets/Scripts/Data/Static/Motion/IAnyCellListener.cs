/*
 * Single-method callback that receives only the MotionEntity and no extra value.
 */
using UnityEngine;

public interface IAnyCellListener {
    void OnAnyCell(MotionEntity entity);
}
