/*
 * Applies race results once the player's finish place is known, then switches the game to the
 * Result state. A Place added to the player entity triggers it, and only the first collected
 * entity is used. Default mode grants a chest, adjusts rank and league, adds coins and plays a
 * place sound. Boss mode either unlocks the boss level's cards and cars and advances the boss
 * level, or records the first failure at that level. Other modes go straight to the state change
 * and banner hiding.
 */
using Entitas;
using QuadeRen;
using System;

public sealed class ResultStateOnFinishSystem : ReactiveSystem<GameEntity> {
    private readonly GameContext gameContext;
    private readonly MetaContext metaContext;
    private readonly StatsContext statsContext;
    private readonly BossContext bossContext;

    private readonly ChestsService chestsService;
    private readonly SoundService soundService;
    private readonly CurrencyService currencyService;
    private readonly RankService rankService;
    private readonly GameService gameService;
    private readonly PrefsService prefsService;
    private readonly TimeValidationService timeValidationService;

    public ResultStateOnFinishSystem(Contexts contexts, Services services) : base(contexts.game) {
        gameContext = contexts.game;
        metaContext = contexts.meta;
        statsContext = contexts.stats;
        bossContext = contexts.boss;

        chestsService = services.ChestsService;
        soundService = services.SoundService;
        currencyService = services.CurrencyService;
        rankService = services.RankService;
        gameService = services.GameService;
        prefsService = services.PrefsService;
        timeValidationService = services.TimeValidationService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Place);
    }

    /// <summary>
    /// Only the player's place counts, so Execute can take entities[0] as the player.
    /// </summary>
    protected override bool Filter(GameEntity entity) {
        return entity.hasPlace && entity.isPlayer;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        var playerEntity = entities[0];

        var mode = gameContext.activeGameMode.value;

        switch (mode) {
            case GameMode.Default:
                // A null or empty chest id means this race gives no chest, and no result chest
                // entity is made.
                var chestId = chestsService.GetIdChestGiverRaceResult(statsContext.countRaceEntity.integer.value, playerEntity.place.value,mode);
                if (!string.IsNullOrEmpty(chestId))
                    metaContext.CreateEntity().AddResultScreenChest(chestId);

                var league = rankService.GetLeagueForRank(metaContext.rankEntity.integer.value);
                // The league comes from the rank before this race's delta; AddLeague requires the
                // player to have no League yet.
                playerEntity.AddLeague(league);
                
                var rankDelta = rankService.GetRankDeltaForPlaceByLeague(league, playerEntity.place.value,mode);
                // The new rank is floored at 0: rank 10 with a delta of -15 becomes 0, while rank
                // 10 with +15 becomes 25.
                var nextRank = UnityEngine.Mathf.Clamp(metaContext.rankEntity.integer.value + rankDelta, 0, Int32.MaxValue);
                metaContext.rankEntity.ReplaceInteger(nextRank);
                metaContext.rankEntity.isReplaced = true;
                
                // The league is read again after the rank change and replaced on the rank entity
                // only when it differs, so an unchanged league triggers no replacement.
                var leauge = rankService.GetCurrentLeague();
                if (leauge != metaContext.rankEntity.league.value)
                    metaContext.rankEntity.ReplaceLeague(leauge);

                var coinsEntity = metaContext.coinsEntity;
                var coins = currencyService.GetCoinsForPlace(playerEntity.place.value, mode);
                coinsEntity.ReplaceInteger(coinsEntity.integer.value + coins);
                // AddCurrencyAnalyticsEarn requires that the coins entity does not already hold
                // this component.
                coinsEntity.AddCurrencyAnalyticsEarn(coins, CurrencyGetActivityType.MatchResult);

                var placeOneSoundName = playerEntity.place.value == 1 ? "ui_gameresult_first_place" : "ui_gameresult_not_first_place";

                soundService.PlaySound(placeOneSoundName);
                // Music volume is changed to 0 after the result sound starts.
                soundService.ChangeSoundVolume(soundService.MusicEntity, 0, 2);
                break;

            case GameMode.Boss:
                string bossSound;
                if (playerEntity.place.value == 1) {
                    gameService.RemoveModeUnlockTimestamp(mode);
                    var bossData = Data.Bot.GetBossData(Data.Bot.CurrentBossLevel);
                    
                    // Cards and cars are matched on Data.Bot.CurrentBossLevel before it is
                    // incremented, so the level just beaten is the one unlocked.
                    var unlockableCards = Data.Cards.cards.FindAll(c => c.bossLevelForUnlock == Data.Bot.CurrentBossLevel);
                    var unlockableCars = Data.Cars.cars.FindAll(c => c.bossLevelForUnlock == Data.Bot.CurrentBossLevel);
                    
                    foreach (var c in unlockableCards) {
                        c.IsUnlockedByBoss = true;
                    }

                    foreach (var c in unlockableCars) {
                        c.IsUnlockedByBoss = true;
                    }
                    
                    Data.Bot.CurrentBossLevel++;
                    bossSound = "ui_gameresult_boss_win";
                }
                else {
                    // Only a first loss at a level is recorded: with a try count of 0 the server
                    // timestamp and level are stored and the count becomes 1, while any later loss
                    // leaves them unchanged.
                    var tryCount = gameService.TryCountForBossLevel(bossContext.bossLevel.value);

                    if (tryCount < 1) {
                        gameService.FailedBossTimestamp = timeValidationService.ServerTimestamp();
                        gameService.FailedBossLevel = bossContext.bossLevel.value;

                        gameService.SetTryCountForBossLevel(tryCount + 1, bossContext.bossLevel.value);
                    }
                    
                    bossSound = "ui_gameresult_boss_lose";
                }

                soundService.PlaySound(bossSound);
                soundService.ChangeSoundVolume(soundService.MusicEntity, 0, 2);
                break;
        }

        // Runs for every mode, including ones without a case above.
        gameContext.ReplaceGameState(GameState.Result);
        //Disable banner when show screen result
        QuadeRen.QuadeRenMgr.hideBanner();
    }
}
