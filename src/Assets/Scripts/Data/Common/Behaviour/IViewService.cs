/*
 * Creates views for Entitas entities, updates their parent, position and sibling index, and
 * destroys them through two overloads.
 */
using Entitas;

public interface IViewService
{
    void CreateView(IContext context, IViewableEntity entity);
    void SetParent(IParentableEntity entity);
    void SetPosition(IPositionableEntity entity);
    void SetSiblingIndex(MetaEntity entity);

    void DestroyView(IDestroyableEntity entity);

    void DestroyView(IViewableEntity entity);
}
