/*
 * Unique Shop flag; FreeItemsPersistSystem saves this item's open time under the card key.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop, Unique]
    public sealed class FreeCardComponent : IComponent
    {
    }
