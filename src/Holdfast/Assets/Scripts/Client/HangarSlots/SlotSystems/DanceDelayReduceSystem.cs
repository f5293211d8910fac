/*
 * Lowers each slot's dance delay by the frame time during execute and removes the component in
 * cleanup once the delay falls below zero. With a positive frame time, a delay set to zero by
 * SlotSelectedDanceSystem therefore lasts a single pass.
 */
using Entitas;

public sealed class DanceDelayReduceSystem : IExecuteSystem, ICleanupSystem
{
    private readonly ITimeService timeService;
    private readonly IGroup<SlotEntity> slots;

    public DanceDelayReduceSystem(Contexts contexts, Services services)
    {
        timeService = services.TimeService;
        slots = contexts.slot.GetGroup(SlotMatcher.AllOf(SlotMatcher.Slot, SlotMatcher.CharacterDance));
    }

    public void Execute()
    {
        foreach (SlotEntity slot in slots)
        {
            float delay = slot.characterDance.delay;
            delay -= timeService.DeltaTime();
            slot.ReplaceCharacterDance(delay);
        }
    }

    public void Cleanup()
    {
        foreach (SlotEntity slot in slots.GetEntities())
        {
            if (slot.characterDance.delay < 0f)
                slot.RemoveCharacterDance();
        }
    }
}
