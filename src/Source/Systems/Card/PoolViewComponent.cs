/*
 * Data-less flag in sixteen contexts; the systems shown set it on entities that are given an
 * Asset.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Camera, Car, Card, Emitter, Game, League, Location, Meta, Mission, Shell, Shop, Slot, Sound, Ui, Proposal]
public sealed class PoolViewComponent : IComponent {
}
