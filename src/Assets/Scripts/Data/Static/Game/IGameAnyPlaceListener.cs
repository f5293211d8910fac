using UnityEngine;

/// <summary>
/// Callback OnAnyPlace, giving a GameEntity and an int place value.
/// </summary>
public interface IGameAnyPlaceListener {
    void OnAnyPlace(GameEntity entity, int value);
}
