/*
 * UI component referencing a meta context chest entity.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class ChestBoostInfoComponent : Entitas.IComponent
{
    public MetaEntity chestEntity;
}
