/*
 * Accessors to test, add, replace or remove an entity's IView component.
 */
using UnityEngine;

public interface IViewEntity {
    ViewComponent view { get; }
    bool hasView { get; }
    void AddView(IView newValue);
    void ReplaceView(IView newValue);
    void RemoveView();
}
