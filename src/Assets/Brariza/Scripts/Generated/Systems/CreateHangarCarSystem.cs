/*
 * Creates a hangar car entity each time a slot entity's slot component is added or replaced with a
 * non-null slot. The car takes its type from the slot's shell, looks up its car data and the
 * hangar asset for that type, is parented under the game object and keeps a link back to the slot
 * entity. DestroyHangarCarSystem later flags these cars at teardown.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateHangarCarSystem : ReactiveSystem<SlotEntity> {

    readonly CarContext carContext;

    public CreateHangarCarSystem(Contexts contexts, Services services) : base(contexts.slot) {
        carContext = contexts.car;
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        // Fires on both add and replace, so replacing a slot creates another car entity.
        return context.CreateCollector(SlotMatcher.Slot);
    }

    protected override bool Filter(SlotEntity entity) {
        // Skips slots whose component was removed or set to null before the collector was drained.
        return entity.hasSlot && entity.slot.slot != null;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var entity in entities) {
            var slot = entity.slot.slot;

            var carType = slot.shell.carType;
            var carData = Data.Cars.GetCarData(carType);

            var carEntity = carContext.CreateEntity();

            carEntity.AddCar(carType, carData, slot);

            // The asset is chosen by car type and then by the hangar state key.
            carEntity.AddAsset(Data.Assets.cars[carType].cars[GameState.HangarMain]);

            carEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);

            // Links the car back to its slot entity.
            carEntity.AddSlotHandler(entity);

            carEntity.isPoolView = true;
        }
    }

}
