/*
 * Single-method callback that receives only the ProposalEntity, with no payload.
 */
using UnityEngine;

public interface IAnyPursuitStarsListener {
    void OnAnyPursuitStars(ProposalEntity entity);
}
