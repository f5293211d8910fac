using UnityEngine;

/// <summary>
/// Callback OnActiveInScroll, giving a CardEntity and an int index.
/// </summary>
public interface ICardActiveInScrollListener {
    void OnActiveInScroll(CardEntity entity, int index);
}
