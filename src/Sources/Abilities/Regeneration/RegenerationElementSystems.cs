/*
 * Groups the regeneration systems; only the per-frame healing update is added.
 */
using UnityEngine;

public sealed class RegenerationElementSystems : Feature
{
    public RegenerationElementSystems(Contexts contexts, Services services)
    {
        Add(new RegenerationUpdateSystem(contexts, services));
    }
}
