/*
 * Groups the harpoon systems into one Feature. Entitas runs them in the order added, so creation,
 * launch and reel setup come before the overtake, release, drag, timer and reel-shortening steps.
 */
using Entitas;
using UnityEngine;

public sealed class HarpoonSystems : Feature {
    public HarpoonSystems(Contexts contexts, Services services) {
        Add(new CreateHarpoonSystem(contexts, services));
        Add(new HarpoonLaunchSystem(contexts, services));
        Add(new HarpoonReelSystem(contexts, services));
        Add(new HarpoonOvertakeUpdateSystem(contexts, services));
        Add(new HarpoonAbilityUpdateSystem(contexts, services));
        Add(new HarpoonAbilityDragSystem(contexts, services));
        Add(new RemoveHarpoonDurationSystem(contexts, services));
        Add(new ReduceHarpoonReelTimeSystem(contexts, services));
    }
}
