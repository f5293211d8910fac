/*
 * Steps through the rewards one tap at a time. Each GetRewardCard flag first settles any big card
 * on screen: a card showing its info is destroyed, and otherwise the card is told to finish fast
 * and the tap ends there. If rewards remain, the last remaining reward plays its sounds, becomes a
 * new big card and the count drops by one. If none remain, the tap either raises the all-received
 * flag or moves the game to the target state, and may open the daily missions popup.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RewardCardReceiveSystem : ReactiveSystem<UiEntity> {
    private readonly GameContext gameContext;
    private readonly CardContext cardContext;
    private readonly SoundService soundService;
    private readonly VibrationService vibrationService;
    private readonly MissionsService missionsService;

    private readonly IGroup<UiEntity> rewardsEntities;
    private readonly IGroup<MetaEntity> chests;
    private readonly IGroup<CardEntity> showedCards;

    public RewardCardReceiveSystem(Contexts contexts, Services services) : base(contexts.ui) {
        gameContext = contexts.game;
        cardContext = contexts.card;
        soundService = services.SoundService;
        vibrationService = services.VibrationService;
        missionsService = services.MissionsService;

        rewardsEntities = contexts.ui.GetGroup(UiMatcher.Rewards);
        chests = contexts.meta.GetGroup(MetaMatcher.StartOpenChest);
        // This group holds every card with a reward result, small ones included; only big cards
        // are acted on below.
        showedCards = contexts.card.GetGroup(CardMatcher.AllOf(CardMatcher.RewardCardResult));
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.GetRewardCard.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isGetRewardCard;
    }

    protected override void Execute(List<UiEntity> entities) {
        // GetSingleEntity returns null for an empty group and throws for more than one entity. The
        // chest is read only when the rewards came from a chest.
        UiEntity rewards = rewardsEntities.GetSingleEntity();
        MetaEntity chest = chests.GetSingleEntity();

        foreach (UiEntity entity in entities) {
            // Clearing the flag at once lets the next tap add it again and retrigger the
            // collector.
            entity.isGetRewardCard = false;

            foreach (CardEntity showedCard in showedCards.GetEntities()) {
                if (showedCard.isRewardCardBig) {
                    if (showedCard.isShowRewardCardInfo) {
                        showedCard.isDestroyed = true;
                    } else {
                        showedCard.isRewardCardShowFast = true;
                        // The tap only speeds up the current card; returning ends this execution,
                        // so no new card is revealed by it.
                        return;
                    }
                }
            }

            // Rewards are revealed from the end of the list; for example, with a count of 3 the
            // taps show index 2, then 1, then 0, and the count reaches zero.
            int rewardsQuantity = rewards.rewardsQuantity.value;
            if (rewardsQuantity != 0) {
                List<BaseRewardCardResult> rewardCardResults = rewards.rewards.value;
                // Each sound helper ignores rewards not of its type, so at most one of the three
                // plays.
                MoneyPlaySound(rewardCardResults[rewardsQuantity - 1], rewards);
                AbilityRewardPlaySound(rewardCardResults[rewardsQuantity - 1], rewards);
                ShellPlaySound(rewardCardResults[rewardsQuantity - 1], rewards);
                
                CreateBigRewardCard(rewardCardResults[rewardsQuantity - 1]);
                rewards.ReplaceRewardsQuantity(rewardsQuantity - 1);
                soundService.PlaySound("ui_chest_open");

                if (rewards.hasRewardsFromChest) {
                    // The chest gets the Tap state only when the rewards entity carries
                    // RewardsFromChest.
                    chest.ReplaceChestState(ChestStateType.Tap);
                }
            } else {
                // With all cards to be shown, the first tap after the last reward raises the
                // all-received flag and later taps leave. Without that component, the first such
                // tap leaves directly.
                if (rewards.isRewardsShowAllCards && !rewards.isAllRewardReceived) {
                    rewards.isAllRewardReceived = true;
                }
                else {
                    // A Result target becomes Reward; any other target is used as is; for example,
                    // Shop stays Shop.
                    GameState state =
                        rewards.targetOpenedScreen.value == GameState.Result
                            ? GameState.Reward
                            : rewards.targetOpenedScreen.value;
                    gameContext.ReplaceGameState(state);
                    if (rewards.hasPopup) {
                        // Popup types without a case open nothing.
                        switch (rewards.popup.type) {
                            case PopupType.DailyMissions:
                                missionsService.CreateMissionsPopup();
                                continue;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a big card the same way AllRewardsReceivedSystem builds small cards, but with
    /// big-card assets and the RewardCardBig flag that the next tap checks.
    /// </summary>
    private void CreateBigRewardCard(BaseRewardCardResult cardResult) {
        CardEntity cardEntity = cardContext.CreateEntity();
        string assetId = string.Empty;

        if (cardResult is MoneyRewardCardResult) {
            assetId = Data.Assets.rewardBigCard.money;
        } else if (cardResult is AbilityRewardCardResult) {
            CardType type = ((AbilityRewardCardResult)cardResult).abilityType;
            CardData cardData = Data.Cards.GetCardData(type);
            cardEntity.AddQuantity(cardData.Quantity, cardData.LevelQuantity);
            cardEntity.AddCard(type);

            assetId = Data.Assets.rewardBigCard.ability;
        } else if (cardResult is ShellRewardCardResult) {
            assetId = Data.Assets.rewardBigCard.shell;
            ShellRewardCardResult reward = (ShellRewardCardResult)cardResult;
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
                shellEntity.AddCardHandler(cardEntity);
                shellEntity.isPoolView = true;
            }
        }

        cardEntity.AddAsset(assetId);
        cardEntity.AddRewardCardResult(cardResult);
        cardEntity.isRewardCardBig = true;
    }

    /// <summary>
    /// Plays a UI sound chosen by currency; non-money rewards and currencies without a case play
    /// nothing.
    /// </summary>
    private void MoneyPlaySound(BaseRewardCardResult reward, UiEntity handler) {
        MoneyRewardCardResult moneyReward = reward as MoneyRewardCardResult;
        if (moneyReward == null) {
            return;
        }

        switch (moneyReward.currencyType) {
            case CurrencyType.Coin:
                soundService.PlaySoundUi("ui_chest_gold", handler);
                break;
            case CurrencyType.Gem:
                soundService.PlaySoundUi("ui_chest_gem", handler);
                break;
            case CurrencyType.Gear:
                soundService.PlaySoundUi("ui_chest_gear", handler);
                break;
        }
    }
    /// <summary>
    /// The sound follows the ability card's rarity taken from card data; rarities without a case
    /// are silent.
    /// </summary>
    private void AbilityRewardPlaySound(BaseRewardCardResult reward, UiEntity handler) {
        AbilityRewardCardResult abilityReward = reward as AbilityRewardCardResult;
        if (abilityReward == null) {
            return;
        }

        switch (Data.Cards.GetCardData(abilityReward.abilityType).cardRarityType) {
            case RarityType.Common:
                soundService.PlaySoundUi("ui_chest_card_common", handler);
                break;
            case RarityType.Rare:
                soundService.PlaySoundUi("ui_chest_card_rare", handler);
                break;
            case RarityType.Epic:
                soundService.PlaySoundUi("ui_chest_card_epic", handler);
                break;
        }
    }
    /// <summary>
    /// Shell sounds follow the shell's own rarity field.
    /// </summary>
    private void ShellPlaySound(BaseRewardCardResult reward, UiEntity handler) {
        ShellRewardCardResult shellReward = reward as ShellRewardCardResult;
        if (shellReward == null) {
            return;
        }

        switch (shellReward.shell.rarityType) {
            case RarityType.Common:
                soundService.PlaySoundUi("ui_chest_common", handler);
                break;
            case RarityType.Rare:
                soundService.PlaySoundUi("ui_chest_rare", handler);
                break;
            case RarityType.Epic:
                soundService.PlaySoundUi("ui_chest_epic", handler);
                break;
        }
    }
}
