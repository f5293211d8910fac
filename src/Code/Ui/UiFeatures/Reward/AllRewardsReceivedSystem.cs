/*
 * When a UI entity gains the all-received flag, this system builds one small card entity per
 * reward in that entity's list. It picks a money, ability or shell asset by the reward's runtime
 * type. Ability cards also get their card type and quantity data. A shell reward adds one pooled
 * hangar shell card per shell ability, each linked back to the small card.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AllRewardsReceivedSystem : ReactiveSystem<UiEntity> {
    private readonly CardContext cardContext;

    public AllRewardsReceivedSystem(Contexts contexts, Services services) : base(contexts.ui) {
        cardContext = contexts.card;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.AllRewardReceived.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isAllRewardReceived;
    }

    protected override void Execute(List<UiEntity> entities) {
        for (int i = 0; i < entities.Count; i++) {
            List<BaseRewardCardResult> rewards = entities[i].rewards.value;
            // Reverse works in place on the list held by the Rewards component, so the stored
            // order flips too; for example, rewards A, B, C become C, B, A for every later reader.
            rewards.Reverse();
            for (int j = 0; j < rewards.Count; j++) {
                CardEntity cardEntity = cardContext.CreateEntity();
                string assetId = string.Empty;
                
                if (rewards[j] is MoneyRewardCardResult) {
                    assetId = Data.Assets.rewardSmallCard.money;
                } else if (rewards[j] is AbilityRewardCardResult) {
                    CardType type =
                        ((AbilityRewardCardResult)rewards[j]).abilityType;
                    CardData cardData = Data.Cards.GetCardData(type);
                    // Quantity comes from the card data for the ability type, not from the reward.
                    cardEntity.AddQuantity(cardData.Quantity, cardData.LevelQuantity);
                    cardEntity.AddCard(type);
                    
                    assetId = Data.Assets.rewardSmallCard.ability;
                } else if (rewards[j] is ShellRewardCardResult) {
                    assetId = Data.Assets.rewardSmallCard.shell;
                    ShellRewardCardResult reward = (ShellRewardCardResult)rewards[j];
                    List<CardType> abilities = reward.shell.abilities;
                    foreach (CardType ability in abilities) {
                        CardData cardData = Data.Cards.GetCardData(ability);
                        CardEntity shellEntity = cardContext.CreateEntity();
                        shellEntity.AddCard(cardData.type);
                        shellEntity.AddAsset(
                            Data.Assets
                                .screens[ScreenType.Hangar]
                                .elements[ScreenElementType.ShellCard]
                        );
                        shellEntity.AddLevel(cardData.Level);
                        shellEntity.AddEnergy(cardData.General.energy);
                        // The CardHandler link lets each shell ability card find the small card it
                        // belongs to.
                        shellEntity.AddCardHandler(cardEntity);
                        shellEntity.isPoolView = true;
                    }
                }

                // Asset and result are added after the type checks, so every reward card gets
                // both.
                cardEntity.AddAsset(assetId);
                cardEntity.AddRewardCardResult(rewards[j]);
            }
        }
    }

}
