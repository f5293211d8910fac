using UnityEngine;

/// <summary>
/// Callback OnAnyUseCandidateRemoved, which passes only the CardEntity.
/// </summary>
public interface IAnyUseCandidateRemovedListener {
    void OnAnyUseCandidateRemoved(CardEntity entity);
}
