/*
 * Groups the flamethrower systems: the per-frame damage update is added first, then the teardown
 * that destroys flamethrower entities.
 */
using UnityEngine;

public sealed class FlamethrowerElementSystems : Feature
{
    public FlamethrowerElementSystems(Contexts contexts, Services services)
    {
        Add(new FlamethrowerUpdateSystem(contexts, services));
        Add(new TearDownFlamethrowerSystem(contexts, services));
    }
}
