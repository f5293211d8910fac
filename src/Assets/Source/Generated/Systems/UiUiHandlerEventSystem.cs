/*
 * Notifies listeners when a UiHandler component is added to a ui entity. The collector gathers
 * those entities, Filter keeps only ones that still have both the handler and a listener component
 * when the system runs, and Execute calls OnUiHandler on each listener with the handler.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UiUiHandlerEventSystem : ReactiveSystem<UiEntity> {

    readonly List<IUiUiHandlerListener> _listenerBuffer;

    public UiUiHandlerEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new List<IUiUiHandlerListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.UiHandler.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasUiHandler && entity.hasUiUiHandlerListener;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            // The listeners are copied into the reused buffer first, so one that subscribes or
            // unsubscribes during its callback does not change this pass.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.uiUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
