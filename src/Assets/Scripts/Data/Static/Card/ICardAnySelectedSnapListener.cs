using UnityEngine;

/// <summary>
/// Callback OnAnySelectedSnap, which carries only the CardEntity.
/// </summary>
public interface ICardAnySelectedSnapListener {
    void OnAnySelectedSnap(CardEntity entity);
}
