/// <summary>
/// Accessors to test, add, replace or remove a handler component that references a slot entity.
/// </summary>
public interface ISlotHandlerEntity {
    SlotHandlerComponent slotHandler { get; }
    bool hasSlotHandler { get; }

    void AddSlotHandler(SlotEntity newHandler);

    void ReplaceSlotHandler(SlotEntity newHandler);

    void RemoveSlotHandler();
}
