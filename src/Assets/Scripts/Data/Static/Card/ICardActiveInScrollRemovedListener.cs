using UnityEngine;

/// <summary>
/// Callback OnActiveInScrollRemoved, which takes the CardEntity without an index.
/// </summary>
public interface ICardActiveInScrollRemovedListener {
    void OnActiveInScrollRemoved(CardEntity entity);
}
