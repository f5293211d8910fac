/*
 * Stores an asset name string, declared for sixteen contexts through the attributes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Camera, Car, Card, Emitter, Game, Location, Shell, Slot, Ui, Meta, Shop, Sound, League, Proposal, Mission]
public sealed class AssetComponent : IComponent
{
	public string name;
}
