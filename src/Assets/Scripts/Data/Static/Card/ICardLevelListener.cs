using UnityEngine;

/// <summary>
/// Callback OnLevel, giving a CardEntity and its int level value.
/// </summary>
public interface ICardLevelListener {
    void OnLevel(CardEntity entity, int value);
}
