/*
 * Callback contract that receives a ProposalEntity and a TimeValidationStatus value.
 */
using UnityEngine;

public interface IProposalTimeValidationStatusListener {
    void OnTimeValidationStatus(ProposalEntity entity, TimeValidationStatus value);
}
