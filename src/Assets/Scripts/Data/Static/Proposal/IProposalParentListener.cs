/*
 * After the ProposalEntity, the callback's arguments mirror those of Unity's Transform.SetParent.
 */
using UnityEngine;

public interface IProposalParentListener {
    void OnParent(ProposalEntity entity, Transform value, bool worldPositionStays);
}
