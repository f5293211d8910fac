/*
 * At teardown, sets the destroyed flag on every card entity that has a card or a lock number
 * component; AnyOf means either one is enough.
 */
using Entitas;
using UnityEngine;

public class HangarCardCleanupSystem : ITearDownSystem {

    private readonly IGroup<CardEntity> cards;

    public HangarCardCleanupSystem(Contexts contexts, Services services) {
        cards = contexts.card.GetGroup(CardMatcher.AnyOf(CardMatcher.Card, CardMatcher.LockNumber));
    }

    public void TearDown() {
        foreach (var cardEntity in cards.GetEntities()) {
            cardEntity.isDestroyed = true;
        }
    }

}
