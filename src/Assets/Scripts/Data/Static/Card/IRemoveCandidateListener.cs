using UnityEngine;

/// <summary>
/// Callback OnRemoveCandidate, which passes just the CardEntity; RemoveCandidateListenerComponent
/// stores lists of these.
/// </summary>
public interface IRemoveCandidateListener {
    void OnRemoveCandidate(CardEntity entity);
}
