/// <summary>
/// Runs the hangar slot systems in order: create the slots, keep a single selection, save
/// abilities, fill empty slots, then save the selection and time the dance, with teardown last.
/// </summary>
public sealed class HangarSlotSystems : Feature
{
    public HangarSlotSystems(Contexts contexts, Services services)
    {
        Add(new InitSlotsSystem(contexts, services));
        Add(new RemoveSelectedSlotSystem(contexts, services));
        Add(new SlotSavingSystem(contexts, services));
        Add(new FillEmptySlotSystem(contexts, services));

        Add(new SelectedSlotSavingSystem(contexts, services));
        Add(new SlotSelectedDanceSystem(contexts, services));
        Add(new DanceDelayReduceSystem(contexts, services));

        Add(new TearDownSlotsSystem(contexts, services));
    }
}
