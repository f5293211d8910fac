/*
 * Tells the listeners on vibration entities that TimeRemaining was removed. The collector gathers
 * entities on removal. Filter requires the component to still be absent, so an entity that got it
 * back before the system ran is skipped.
 */
using System.Collections.Generic;
using Entitas;

public sealed class VibrationTimeRemainingRemovedEventSystem : ReactiveSystem<VibrationEntity> {

    readonly List<IVibrationTimeRemainingRemovedListener> _listenerBuffer;

    public VibrationTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.vibration) {
        _listenerBuffer = new List<IVibrationTimeRemainingRemovedListener>();
    }

    protected override ICollector<VibrationEntity> GetTrigger(IContext<VibrationEntity> context) {
        return context.CreateCollector(VibrationMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(VibrationEntity entity) {
        return !entity.hasTimeRemaining && entity.hasVibrationTimeRemainingRemovedListener;
    }

    protected override void Execute(List<VibrationEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.vibrationTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                // No value is passed because the component is no longer on the entity.
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}
