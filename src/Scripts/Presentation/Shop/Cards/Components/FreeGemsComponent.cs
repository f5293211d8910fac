/*
 * Unique Shop flag; FreeItemsPersistSystem saves this item's open time under the gems key.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop, Unique]
    public sealed class FreeGemsComponent : IComponent
    {
    }
