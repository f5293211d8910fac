/*
 * Sends TimeRemaining values added to vibration entities to the listeners registered on each
 * entity. The collector gathers those entities, Filter drops any that lost the component or the
 * listener by execution time, and Execute passes component.value to each listener.
 */
using System.Collections.Generic;
using Entitas;

public sealed class VibrationTimeRemainingEventSystem : ReactiveSystem<VibrationEntity> {

    readonly List<IVibrationTimeRemainingListener> _listenerBuffer;

    public VibrationTimeRemainingEventSystem(Contexts contexts) : base(contexts.vibration) {
        _listenerBuffer = new List<IVibrationTimeRemainingListener>();
    }

    protected override ICollector<VibrationEntity> GetTrigger(IContext<VibrationEntity> context) {
        return context.CreateCollector(VibrationMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(VibrationEntity entity) {
        return entity.hasTimeRemaining && entity.hasVibrationTimeRemainingListener;
    }

    protected override void Execute(List<VibrationEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            // The buffer is cleared for each entity, so one entity's listeners are never called
            // for another entity.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.vibrationTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}
