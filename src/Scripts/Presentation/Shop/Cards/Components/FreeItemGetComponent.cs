/*
 * Shop flag that must accompany a free-item flag before FreeItemsPersistSystem stores an open
 * time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop]
    public sealed class FreeItemGetComponent : IComponent
    {
    }
