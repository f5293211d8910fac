/*
 * Callback contract that receives the ProposalEntity alone, without any value.
 */
using UnityEngine;

public interface IProposalActiveListener {
    void OnActive(ProposalEntity entity);
}
