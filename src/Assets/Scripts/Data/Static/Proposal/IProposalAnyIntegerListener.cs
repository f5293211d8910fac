/*
 * Same signature shape as IProposalIntegerListener: a ProposalEntity plus an int.
 */
using UnityEngine;

public interface IProposalAnyIntegerListener {
    void OnAnyInteger(ProposalEntity entity, int value);
}
