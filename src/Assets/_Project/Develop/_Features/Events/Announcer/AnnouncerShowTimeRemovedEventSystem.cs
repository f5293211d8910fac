/*
 * Reacts to UI entities losing AnnouncerShowTime and notifies the listeners stored on that same
 * entity, unlike the Any systems, which fan out to a separate listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnnouncerShowTimeRemovedEventSystem : ReactiveSystem<UiEntity> {

    readonly List<IAnnouncerShowTimeRemovedListener> _listenerBuffer;

    public AnnouncerShowTimeRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
		_listenerBuffer = new List<IAnnouncerShowTimeRemovedListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.AnnouncerShowTime.Removed());
    }

    protected override bool Filter(UiEntity entity) {
		// Both parts matter: the component must still be absent, and an entity without its own
		// listener list has nobody to call.
		return !entity.hasAnnouncerShowTime && entity.hasAnnouncerShowTimeRemovedListener;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
			_listenerBuffer.Clear();
			_listenerBuffer.AddRange(e.announcerShowTimeRemovedListener.value);
			foreach (var listener in _listenerBuffer) {
				listener.OnAnnouncerShowTimeRemoved(e);
			}
        }
    }
}
