/*
 * Callback contract that receives a ProposalEntity and an int value.
 */
using UnityEngine;

public interface IProposalAnyActualIntegerListener {
    void OnAnyActualInteger(ProposalEntity entity, int value);
}
