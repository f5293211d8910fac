/*
 * Starts reeling a hook back once it enters EmptyReel. The hook's rigidbody becomes a simulated
 * dynamic body under the owner's view. A DistanceJoint2D joins it to the owner's body rotation
 * root at the current distance. HarpoonReel records the reel time, that start distance and the
 * joint for ReduceHarpoonReelTimeSystem to shorten.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class HarpoonReelSystem : ReactiveSystem<AbilityEntity> {
    private readonly CarsAbilityService carsAbilityService;

    public HarpoonReelSystem(Contexts contexts, Services services) : base(contexts.ability) {
        carsAbilityService = services.CarsAbilityService;
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher
            .AllOf(AbilityMatcher.HarpoonHookState, AbilityMatcher.HarpoonHook)
            .NoneOf(AbilityMatcher.HarpoonLaunch, AbilityMatcher.HarpoonReel));
    }

    /// <summary>
    /// Requiring no HarpoonReel keeps a second joint from being added when the state is replaced
    /// again.
    /// </summary>
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasHarpoonHookState && entity.harpoonHookState.value == HarpoonHookState.EmptyReel &&
               entity.hasHarpoonHook && !entity.isHarpoonLaunch && !entity.hasHarpoonReel;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        for (int i = 0, count = entities.Count; i < count; i++) {
            float distanceBetweenHarpoonAndHolder;
            // Measured to the owner's position component, before reparenting.
            distanceBetweenHarpoonAndHolder =
                (entities[i].view.value.Transform.position - entities[i].handler.value.position.value).magnitude;

            entities[i].rigidbody.value.bodyType = RigidbodyType2D.Dynamic;
            entities[i].rigidbody.value.simulated = true;
            entities[i].rigidbody.value.transform.parent = entities[i].handler.value.view.value.Transform;
            DistanceJoint2D joint2D = entities[i].view.value.GameObject.AddComponent<DistanceJoint2D>();
            joint2D.distance = distanceBetweenHarpoonAndHolder;
            joint2D.connectedBody = entities[i].handler.value.bodyRotationRoot.value
                .GetComponent<Rigidbody2D>();
            // With auto-configuration off, the joint keeps the zero anchors and the distance set
            // here instead of recomputing them.
            joint2D.autoConfigureDistance = false;
            joint2D.autoConfigureConnectedAnchor = false;
            joint2D.anchor = Vector2.zero;
            joint2D.connectedAnchor = Vector2.zero;
            joint2D.distance = distanceBetweenHarpoonAndHolder;
            entities[i].AddHarpoonReel(entities[i].harpoonHook.info.reelTime, distanceBetweenHarpoonAndHolder,
                joint2D);
        }
    }
}
