/*
 * Reacts to UI entities gaining Announcer and passes each with its announcer type to every
 * listener on AnyAnnouncerListener entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAnnouncerEventSystem : ReactiveSystem<UiEntity> {

    readonly IGroup<UiEntity> _listeners;
    readonly List<UiEntity> _entityBuffer;
    readonly List<IAnyAnnouncerListener> _listenerBuffer;

    public AnyAnnouncerEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyAnnouncerListener);
		_entityBuffer = new List<UiEntity>();
		_listenerBuffer = new List<IAnyAnnouncerListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.Announcer.Added());
    }

    protected override bool Filter(UiEntity entity) {
		// An Announcer removed before execute drops the entity, so type is never read from a
		// missing component.
		return entity.hasAnnouncer;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            // Read once, before listeners run, so every listener for this entity gets the same
            // type.
            var component = e.announcer;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(g.anyAnnouncerListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAnnouncer(e, component.type);
				}
            }
        }
    }
}
