/*
 * Callback OnOnBump, whose single parameter is the CarEntity.
 */
using UnityEngine;

public interface IOnBumpListener {
    void OnOnBump(CarEntity entity);
}
