using Entitas;

/// <summary>
/// Combines the integer, actual integer, change, new and view entity interfaces for animated
/// counters.
/// </summary>
public interface IIntegerDynamic : IEntity, IActualIntegerEntity, IIntegerDynamicChangeValueEntity, IIntegerEntity, INewEntity, IViewEntity {
}
