/*
 * Paired by name with IProposalActiveListener; its callback takes only the ProposalEntity.
 */
using UnityEngine;

public interface IProposalActiveRemovedListener {
    void OnActiveRemoved(ProposalEntity entity);
}
