/*
 * Notifies listeners stored on a bot entity when its TimeScale component is removed. The collector
 * gathers removals, Filter drops entities that regained TimeScale or carry no removal listener,
 * and Execute calls each listener attached to that same entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class BotTimeScaleRemovedEventSystem : ReactiveSystem<BotEntity> {

    readonly List<IBotTimeScaleRemovedListener> _listenerBuffer;

    public BotTimeScaleRemovedEventSystem(Contexts contexts) : base(contexts.bot) {
        _listenerBuffer = new List<IBotTimeScaleRemovedListener>();
    }

    protected override ICollector<BotEntity> GetTrigger(IContext<BotEntity> context) {
        return context.CreateCollector(BotMatcher.TimeScale.Removed());
    }

    protected override bool Filter(BotEntity entity) {
        return !entity.hasTimeScale && entity.hasBotTimeScaleRemovedListener;
    }

    protected override void Execute(List<BotEntity> entities) {
        foreach (var e in entities) {
            // Listeners are copied first, so a callback that edits this entity's listener list
            // cannot disturb the loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.botTimeScaleRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScaleRemoved(e);
            }
        }
    }
}
