/*
 * Broadcasts UiHandler additions in the sound context: each sound entity that gains UiHandler is
 * reported, with its handler, to every listener on every entity in the SoundAnyUiHandlerListener
 * group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundAnyUiHandlerEventSystem : ReactiveSystem<SoundEntity> {

    readonly IGroup<SoundEntity> _listeners;
    readonly List<SoundEntity> _entityBuffer;
    readonly List<ISoundAnyUiHandlerListener> _listenerBuffer;

    public SoundAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.sound) {
        _listeners = contexts.sound.GetGroup(SoundMatcher.SoundAnyUiHandlerListener);
        _entityBuffer = new List<SoundEntity>();
        _listenerBuffer = new List<ISoundAnyUiHandlerListener>();
    }

    protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
        return context.CreateCollector(SoundMatcher.UiHandler.Added());
    }

    protected override bool Filter(SoundEntity entity) {
        // No listener is required on the entity itself, because the listeners come from the group.
        return entity.hasUiHandler;
    }

    protected override void Execute(List<SoundEntity> entities) {
        foreach (var entity in entities) {
            var component = entity.uiHandler;
            // The group's members are copied into the reused buffer for each entity. For example,
            // one entity and two listener entities with two listeners each give four calls, all
            // with the same handler.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.soundAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(entity, component.handler);
                }
            }
        }
    }
}
