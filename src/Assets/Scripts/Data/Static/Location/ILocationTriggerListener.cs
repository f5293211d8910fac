using UnityEngine;

/// <summary>
/// Callback OnTrigger, with the LocationEntity as its sole argument.
/// </summary>
public interface ILocationTriggerListener {
    void OnTrigger(LocationEntity entity);
}
