/*
 * Counts down cooldowns each frame on cards that have a card, a cooldown and a handler, scaling
 * the step by the handler car's cooldown boost if it has one. Execute only subtracts; Cleanup runs
 * after every execute system and removes cooldowns below zero, so a negative value stays visible
 * for the rest of that frame.
 */
using Entitas;
using UnityEngine;

public sealed class ReduceCooldownTimeSystem : IExecuteSystem, ICleanupSystem {

    readonly ITimeService timeService;
    readonly IGroup<CardEntity> cards;

    public ReduceCooldownTimeSystem(Contexts contexts, Services services) {
        timeService = services.TimeService;
        cards = contexts.card.GetGroup(CardMatcher.AllOf(
            CardMatcher.Card,
            CardMatcher.CardCooldown,
            CardMatcher.Handler
        ));
    }

    public void Execute() {
        var dt = timeService.DeltaTime();
        foreach (var cardE in cards) {
            // The boost multiplies elapsed time: boost 2 with dt 0.016 takes 0.032 off.
            var dtMod = dt * (!cardE.handler.value.hasCarCardsCooldownBoost
                ? 1f
                : cardE.handler.value.carCardsCooldownBoost.value);
            var cooldownReduced = cardE.cardCooldown.time - dtMod;
            // Replace rather than a field write, so the card's listeners hear the new time.
            cardE.ReplaceCardCooldown(cooldownReduced);
        }
    }

    public void Cleanup() {
        // Snapshot, since removing the cooldown drops the card from the group.
        foreach (var cardE in cards.GetEntities()) {
            // Strictly below zero, so exactly 0 survives one more frame; e.g. 0.01 - 0.016 =
            // -0.006 is removed here.
            if (cardE.cardCooldown.time < 0f) {
                cardE.RemoveCardCooldown();
            }
        }
    }
}
