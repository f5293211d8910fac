/*
 * Reacts to mission entities flagged Button and passes each newly flagged entity to every listener
 * on AnyButtonListener entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyButtonEventSystem : ReactiveSystem<MissionEntity> {

    readonly IGroup<MissionEntity> _listeners;
    readonly List<MissionEntity> _entityBuffer;
    readonly List<IAnyButtonListener> _listenerBuffer;

    public AnyButtonEventSystem(Contexts contexts) : base(contexts.mission) {
        _listeners = contexts.mission.GetGroup(MissionMatcher.AnyButtonListener);
		_entityBuffer = new List<MissionEntity>();
		_listenerBuffer = new List<IAnyButtonListener>();
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context) {
        return context.CreateCollector(MissionMatcher.Button.Added());
    }

    protected override bool Filter(MissionEntity entity) {
		// Clearing the flag before execute suppresses the event.
		return entity.isButton;
    }

    protected override void Execute(List<MissionEntity> entities) {
        foreach (var e in entities) {
            // The group snapshot is taken anew for each flagged entity, so listener entities
            // created in a callback see later flagged entities in the same pass.
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// Copied so callbacks may change g's list without breaking enumeration.
				_listenerBuffer.AddRange(g.anyButtonListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyButton(e);
				}
            }
        }
    }
}
