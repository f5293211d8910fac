/*
 * Empty marker component registered in nineteen contexts; entities either carry it or not.
 */
using Entitas;

[Car, Card, Emitter, Ability, Ui, Camera, Location, Game, Slot, Shell, Meta, Shop, Sound, Analytics, Stats, League, Proposal, Motion, Mission]
public sealed class DestroyedComponent : IComponent
{

}
