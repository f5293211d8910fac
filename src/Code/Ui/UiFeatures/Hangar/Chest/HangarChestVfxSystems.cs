/*
 * Keeps the idle shine effect on hangar chests in step with chest state. One system reacts to a
 * chest's hangar state being set: it adds shine when the state is Open and removes it otherwise.
 * Another adds shine to every open chest when the game enters HangarMain. The third destroys all
 * UI effect entities when any other state is entered. Together they rebuild the effects on return
 * to the hangar and clear them on leaving.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CheckOpenStateVfxHangarChestSystem : ReactiveSystem<MetaEntity> {
    private readonly VfxService vfxService;

    public CheckOpenStateVfxHangarChestSystem(Contexts contexts, Services services) : base(contexts.meta) {
        vfxService = services.VfxService;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.ChestHangarState.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasChestHangarState;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (MetaEntity entity in entities) {
            if (entity.chestHangarState.state == ChestSerialized.State.Open) {
                // openingChest is read without a check, so a chest must carry OpeningChest
                // whenever its hangar state is set.
                vfxService.CreateVfxChest(entity.openingChest.type, VfxChestType.ShineIdle, entity, true);
            } else {
                vfxService.DestroyVfxChest(VfxChestType.ShineIdle, entity);
            }
        }
    }
}

public sealed class CreateVfxHangarChestSystem : ReactiveSystem<GameEntity> {
    private readonly IGroup<MetaEntity> chests;
    private readonly VfxService vfxService;

    public CreateVfxHangarChestSystem(Contexts contexts, Services services) : base(contexts.game) {
        // Requiring both components lets the loop below read openingChest and chestHangarState
        // directly.
        chests = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.ChestHangarState));
        vfxService = services.VfxService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameState.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasGameState && entity.gameState.state == GameState.HangarMain;
    }

    protected override void Execute(List<GameEntity> entities) {
        // The collected game entities are not used; entering HangarMain rescans every chest in the
        // group.
        foreach (MetaEntity entity in chests) {
            if (entity.chestHangarState.state == ChestSerialized.State.Open) {
                vfxService.CreateVfxChest(entity.openingChest.type, VfxChestType.ShineIdle, entity, true);
            }
        }
    }
}

public sealed class DestroyHangarVfxSystem : ReactiveSystem<GameEntity> {
    private readonly IGroup<UiEntity> vfxEntities;

    public DestroyHangarVfxSystem(Contexts contexts, Services services) : base(contexts.game) {
        vfxEntities = contexts.ui.GetGroup(UiMatcher.UiVfx);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GameState.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Any other state, for example Shop, destroys every UI effect entity, not only chest
        // shine.
        return entity.hasGameState && entity.gameState.state != GameState.HangarMain;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (UiEntity entity in vfxEntities.GetEntities()) {
            entity.isDestroyed = true;
        }
    }
}
