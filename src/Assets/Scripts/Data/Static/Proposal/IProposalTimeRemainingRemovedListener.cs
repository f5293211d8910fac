/*
 * Paired by name with IProposalTimeRemainingListener; its callback receives only the
 * ProposalEntity.
 */
using UnityEngine;

public interface IProposalTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(ProposalEntity entity);
}
