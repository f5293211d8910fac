/*
 * Single-method callback that receives only the ProposalEntity, carrying no value.
 */
using UnityEngine;

public interface IProposalNewListener {
    void OnNew(ProposalEntity entity);
}
