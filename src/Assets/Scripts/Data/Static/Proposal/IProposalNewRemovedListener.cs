/*
 * Paired by name with IProposalNewListener; its callback takes only the ProposalEntity.
 */
using UnityEngine;

public interface IProposalNewRemovedListener {
    void OnNewRemoved(ProposalEntity entity);
}
