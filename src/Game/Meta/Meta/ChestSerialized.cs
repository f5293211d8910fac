/// <summary>
/// Plain data record for one chest: id string, chest type, slot index, seconds, giver id, boost
/// popup flag and state. ToString prints only the first four.
/// </summary>
public class ChestSerialized
{
    public enum State
    {
        TapToUnlock = 1,
        Locked = 2,
        TimeRemaining = 3,
        Open = 4
    }

    public string idString;
    public ChestType chestType;
    public int slotIdx;
    public long seconds;
    public string idChestGiver;
    public bool isChestBoostPopupForced;
    public State state;

    public ChestSerialized() { }

    public override string ToString()
    {
        return $"[{GetType()}] id = {idString}; chestType = {chestType}; slotIdx = {slotIdx}, seconds = {seconds}";
    }
}
