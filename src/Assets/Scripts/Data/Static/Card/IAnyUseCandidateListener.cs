using UnityEngine;

/// <summary>
/// Callback OnAnyUseCandidate, which passes only the CardEntity.
/// </summary>
public interface IAnyUseCandidateListener {
    void OnAnyUseCandidate(CardEntity entity);
}
