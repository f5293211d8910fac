/*
 * Lets view behaviours subscribe to an entity's events and unsubscribe again.
 */
using Entitas;

public interface IEventListener {
    void CreateListeners(IEntity entity);
    void DestroyListeners();
}
