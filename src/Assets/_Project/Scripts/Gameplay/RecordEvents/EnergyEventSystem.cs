/*
 * Forwards energy components added or replaced on a card entity to the listeners attached to that
 * same card, together with the energy value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class EnergyEventSystem : ReactiveSystem<CardEntity> {
    readonly List<IEnergyListener> _listenerBuffer;

    public EnergyEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IEnergyListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.Energy.Added());
    }

    protected override bool Filter(CardEntity entity) {
        return entity.hasEnergy && entity.hasEnergyListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.energy;
            _listenerBuffer.Clear();
            // A fresh copy per entity lets a listener remove itself from the card's listener list
            // during OnEnergy without breaking iteration.
            _listenerBuffer.AddRange(e.energyListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEnergy(e, component.value);
            }
        }
    }
}
