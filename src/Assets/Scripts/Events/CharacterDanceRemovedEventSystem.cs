//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Calls the removal listeners of a slot entity after its CharacterDance component is removed,
/// passing the entity to each.
/// </summary>
public sealed class CharacterDanceRemovedEventSystem : ReactiveSystem<SlotEntity> {

    readonly List<ICharacterDanceRemovedListener> _listenerBuffer;

    public CharacterDanceRemovedEventSystem(Contexts contexts) : base(contexts.slot) {
        _listenerBuffer = new List<ICharacterDanceRemovedListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        // Removed() makes the collector gather entities when the component leaves them, not when
        // it arrives.
        return context.CreateCollector(SlotMatcher.CharacterDance.Removed());
    }

    protected override bool Filter(SlotEntity entity) {
        // An entity that regained CharacterDance, or that carries no removal-listener component,
        // is excluded even though it was collected.
        return !entity.hasCharacterDance && entity.hasCharacterDanceRemovedListener;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var e in entities) {
            // The shared buffer is cleared for each entity, so each entity's listeners are called
            // only with that entity.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.characterDanceRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCharacterDanceRemoved(e);
            }
        }
    }
}
