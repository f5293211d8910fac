// A data entry that picks its chest giver id from its chest type (the editor's drop-down and its change handler).
public interface IChestGiverIdByType
{
    string[] AddChestGiver();
    void ChangeChestGiverId();
}
