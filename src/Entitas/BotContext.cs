/// <summary>
/// Entitas context of bot entities that holds two unique providers, BotPresetProvider and
/// BotShellProvider. Each is a CyclicObjectProvider kept on its own single entity and is reached
/// through the set, replace and remove accessors below.
/// </summary>
public sealed class BotContext : Entitas.Context<BotEntity> {

    public BotContext()
        : base(
            BotComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Bot", BotComponentsLookup.componentNames, BotComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new BotEntity()
        ) {
    }

    /// <summary>
    /// The group lookup runs on every access; GetSingleEntity gives null when no entity has the
    /// component and throws if two entities carry it.
    /// </summary>
    public BotEntity botPresetProviderEntity { get { return GetGroup(BotMatcher.BotPresetProvider).GetSingleEntity(); } }
    public BotPresetProviderComponent botPresetProvider { get { return botPresetProviderEntity.botPresetProvider; } }
    public bool hasBotPresetProvider { get { return botPresetProviderEntity != null; } }

    /// <summary>
    /// Fails when a provider already exists, so a second set cannot create a duplicate that would
    /// make the getter above throw.
    /// </summary>
    public BotEntity SetBotPresetProvider(CyclicObjectProvider<BotPreset> newValue) {
        if (hasBotPresetProvider) {
            throw new Entitas.EntitasException("Could not set BotPresetProvider!\n" + this + " already has an entity with BotPresetProviderComponent!",
                "You should check if the context already has a botPresetProviderEntity before setting it or use context.ReplaceBotPresetProvider().");
        }
        var entity = CreateEntity();
        entity.AddBotPresetProvider(newValue);
        return entity;
    }

    /// <summary>
    /// Works in either state: it creates the holder entity on first use and otherwise swaps the
    /// component on the existing entity.
    /// </summary>
    public void ReplaceBotPresetProvider(CyclicObjectProvider<BotPreset> newValue) {
        var entity = botPresetProviderEntity;
        if (entity == null) {
            entity = SetBotPresetProvider(newValue);
        } else {
            entity.ReplaceBotPresetProvider(newValue);
        }
    }

    /// <summary>
    /// Destroying the entity removes the provider; with no provider set, the null getter result
    /// makes this throw.
    /// </summary>
    public void RemoveBotPresetProvider() {
        botPresetProviderEntity.Destroy();
    }

    /// <summary>
    /// Same single-entity pattern as the preset provider, on a separate entity, so each provider
    /// can be set or removed on its own.
    /// </summary>
    public BotEntity botShellProviderEntity { get { return GetGroup(BotMatcher.BotShellProvider).GetSingleEntity(); } }
    public BotShellProviderComponent botShellProvider { get { return botShellProviderEntity.botShellProvider; } }
    public bool hasBotShellProvider { get { return botShellProviderEntity != null; } }

    public BotEntity SetBotShellProvider(CyclicObjectProvider<BotShell> newValue) {
        if (hasBotShellProvider) {
            throw new Entitas.EntitasException("Could not set BotShellProvider!\n" + this + " already has an entity with BotShellProviderComponent!",
                "You should check if the context already has a botShellProviderEntity before setting it or use context.ReplaceBotShellProvider().");
        }
        var entity = CreateEntity();
        entity.AddBotShellProvider(newValue);
        return entity;
    }

    public void ReplaceBotShellProvider(CyclicObjectProvider<BotShell> newValue) {
        var entity = botShellProviderEntity;
        if (entity == null) {
            entity = SetBotShellProvider(newValue);
        } else {
            entity.ReplaceBotShellProvider(newValue);
        }
    }

    public void RemoveBotShellProvider() {
        botShellProviderEntity.Destroy();
    }
}
