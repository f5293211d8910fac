/*
 * Holds an EmitterType on an entity and is generated for both the emitter and ability contexts;
 * TearDownEmitterSystem matches on it.
 */
using Entitas;

[Emitter, Ability]
public sealed class EmitterComponent : IComponent
{
    public EmitterType type;
}
