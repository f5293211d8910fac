/*
 * Callback contract that receives a ProposalEntity and a plain int value.
 */
using UnityEngine;

public interface IProposalIntegerListener {
    void OnInteger(ProposalEntity entity, int value);
}
