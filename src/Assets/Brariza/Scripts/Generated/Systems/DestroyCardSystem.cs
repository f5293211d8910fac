/*
 * At teardown, sets the destroyed flag on every entity with a card component; GetEntities returns
 * a snapshot, so changes to the group can't disturb the loop.
 */
using Entitas;
using UnityEngine;

public class DestroyCardSystem : ITearDownSystem {

    private readonly IGroup<CardEntity> cards;

    public DestroyCardSystem(Contexts contexts, Services services) {
        cards = contexts.card.GetGroup(CardMatcher.Card);
    }

    public void TearDown() {
        foreach (var cardEntity in cards.GetEntities()) {
            cardEntity.isDestroyed = true;
        }
    }

}
