/*
 * On system teardown, flags every entity holding a Flamethrower component as destroyed, whether or
 * not it has a handler.
 */
using UnityEngine;
using Entitas;

public sealed class TearDownFlamethrowerSystem : ITearDownSystem
{
    readonly IGroup<AbilityEntity> flamethrowers;
    public TearDownFlamethrowerSystem(Contexts contexts, Services services)
    {
        flamethrowers = contexts.ability.GetGroup(AbilityMatcher.Flamethrower);
    }

    public void TearDown()
    {
        foreach (var flamethrower in flamethrowers)
        {
            flamethrower.isDestroyed = true;
        }
    }
}
