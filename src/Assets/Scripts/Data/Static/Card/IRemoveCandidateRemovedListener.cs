using UnityEngine;

/// <summary>
/// Callback OnRemoveCandidateRemoved, taking the CardEntity;
/// RemoveCandidateRemovedListenerComponent stores lists of these.
/// </summary>
public interface IRemoveCandidateRemovedListener {
    void OnRemoveCandidateRemoved(CardEntity entity);
}
