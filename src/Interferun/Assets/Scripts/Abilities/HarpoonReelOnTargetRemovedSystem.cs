/*
 * Sends a hook back to reeling when its Target is removed while it is still in Overtake: the state
 * becomes EmptyReel, its view moves under the game root and the detach sound plays.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HarpoonReelOnTargetRemovedSystem : ReactiveSystem<AbilityEntity> {
    private readonly IGroup<AbilityEntity> connectedHarpoons;

    private readonly SoundService soundService;

    public HarpoonReelOnTargetRemovedSystem(Contexts contexts, Services services) : base(contexts.ability) {
        connectedHarpoons = contexts.ability
            .GetGroup(AbilityMatcher
                .AllOf(AbilityMatcher.HarpoonHook, AbilityMatcher.Handler, AbilityMatcher.HarpoonHookState)
                .NoneOf(AbilityMatcher.Destroyed));

        soundService = services.SoundService;
    }
    
    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.Target.Removed());
    }

    /// <summary>
    /// Filter runs at execution time. Removals made by HarpoonAbilityUpdateSystem and
    /// HarpoonOvertakeUpdateSystem already leave the hook out of Overtake or destroyed, so this
    /// does not repeat their work.
    /// </summary>
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasHarpoonHook && entity.hasHarpoonHookState &&
               entity.harpoonHookState.value == HarpoonHookState.Overtake && !entity.isDestroyed;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (AbilityEntity harpoon in entities) {
            harpoon.ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
            harpoon.view.value.SetParent(SingletonMonoBehaviour<GameController>.Instance.Game, true);
            soundService.PlaySound("harpoon_detach");
        }
    }
}
