using UnityEngine;

/// <summary>
/// Callback OnAnySelected, which receives just the CardEntity.
/// </summary>
public interface ICardAnySelectedListener {
    void OnAnySelected(CardEntity entity);
}
