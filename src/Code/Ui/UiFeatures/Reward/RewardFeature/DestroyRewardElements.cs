/*
 * On teardown, marks the reward screen's entities destroyed: the rewards UI entity, every card
 * with a reward result, every card entity, chests starting to open and chest shadows.
 */
using Entitas;

public sealed class DestroyRewardElementsSystem : ITearDownSystem {
    private readonly IGroup<UiEntity> rewards;
    private readonly IGroup<CardEntity> resultCards;
    private readonly IGroup<CardEntity> cards;
    private readonly IGroup<MetaEntity> chests;
    private readonly IGroup<UiEntity> chestShadows;

    public DestroyRewardElementsSystem(Contexts contexts, Services services) {
        rewards = contexts.ui.GetGroup(UiMatcher.Rewards);
        resultCards = contexts.card.GetGroup(CardMatcher.RewardCardResult);
        cards = contexts.card.GetGroup(CardMatcher.Card);
        chests = contexts.meta.GetGroup(MetaMatcher.StartOpenChest);
        chestShadows = contexts.ui.GetGroup(UiMatcher.ChestShadow);
    }

    public void TearDown() {
        foreach (UiEntity entity in rewards) {
            entity.isDestroyed = true;
        }

        foreach (CardEntity entity in resultCards) {
            entity.isDestroyed = true;
        }

        // Money and shell reward cards lack a Card component and are reached through the result
        // group above; this group catches ability, shell ability and any other cards.
        foreach (CardEntity entity in cards) {
            entity.isDestroyed = true;
        }

        foreach (MetaEntity entity in chests) {
            entity.isDestroyed = true;
        }

        foreach (UiEntity entity in chestShadows) {
            entity.isDestroyed = true;
        }
    }
}
