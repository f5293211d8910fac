/*
 * Callback contract that receives a ProposalEntity and a float remaining-time value.
 */
using UnityEngine;

public interface IProposalTimeRemainingListener {
    void OnTimeRemaining(ProposalEntity entity, float value);
}
