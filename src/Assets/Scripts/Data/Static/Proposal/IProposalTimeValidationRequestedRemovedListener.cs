/*
 * Single-method callback that receives only the ProposalEntity, with no accompanying value.
 */
using UnityEngine;

public interface IProposalTimeValidationRequestedRemovedListener {
    void OnTimeValidationRequestedRemoved(ProposalEntity entity);
}
