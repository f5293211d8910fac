/*
 * Stores an IAbilityRootEmitter reference as a component on entities of the emitter context.
 */
using Entitas;

[Emitter]
public sealed class AbilityRootEmitterComponent : IComponent
{
    public IAbilityRootEmitter value;
}
