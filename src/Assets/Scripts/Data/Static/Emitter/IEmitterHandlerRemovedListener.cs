using UnityEngine;

/// <summary>
/// Callback OnHandlerRemoved, whose only argument is the EmitterEntity.
/// </summary>
public interface IEmitterHandlerRemovedListener {
    void OnHandlerRemoved(EmitterEntity entity);
}
