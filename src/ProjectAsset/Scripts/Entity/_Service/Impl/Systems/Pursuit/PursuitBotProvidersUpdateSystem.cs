/*
 * Rebuilds the bot context's preset and shell providers each time the pursuit wave is added or its
 * number is set. Presets come from the current wave definition and shells from one
 * BotShellDefaultFactory per bot data entry for that wave; both are wrapped in
 * CyclicObjectProvider and replace the previous providers.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitBotProvidersUpdateSystem : ReactiveSystem<PursuitEntity> {
    readonly BotContext botContext;

    public PursuitBotProvidersUpdateSystem(Contexts contexts, Services services) : base(contexts.pursuit) {
        botContext = contexts.bot;
    }
    
    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(
            PursuitMatcher.Wave.Added(),
            PursuitMatcher.WaveNumber.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        // Failed or finished waves keep whatever providers were built last.
        return entity.isWave && entity.hasWaveNumber && !entity.isFailed && !entity.isFinished;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        // Wave is unique, so the first entity is the wave; numbers are one-based, so wave 3 reads
        // waveDefs[2].
        var wave = entities[0].waveNumber.value;
           
        var botPresetProvider = new CyclicObjectProvider<BotPreset>(Data.Pursuit.waveDefs[wave - 1].botPreset);
        botContext.ReplaceBotPresetProvider(botPresetProvider);
        
        var botShellDatas = Data.Bot.GetDatasByPursuitWave(wave);
        var botShells = new List<BotShell>();
        // An empty data list still produces a shell provider, built over an empty list.
        foreach (var data in botShellDatas) {
            var botShellFactory = new BotShellDefaultFactory(data);
            botShells.Add(botShellFactory.Create());
        }
        var botShellProvider = new CyclicObjectProvider<BotShell>(botShells);
        botContext.ReplaceBotShellProvider(botShellProvider);
    }
}
