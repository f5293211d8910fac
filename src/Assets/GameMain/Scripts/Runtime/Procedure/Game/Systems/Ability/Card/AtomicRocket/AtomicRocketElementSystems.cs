/*
 * Runs the atomic rocket's hit check before the area damage hand-off, so a hand-off made this
 * frame cannot also count as a hit.
 */
using Entitas;

public sealed class AtomicRocketElementSystems : Feature
{
    public AtomicRocketElementSystems(Contexts contexts, Services services)
    {
        Add(new AtomicRocketTriggeredSystem(contexts, services));
        Add(new CreateAtomicRocketAreaDamageSystem(contexts, services));
    }
}
