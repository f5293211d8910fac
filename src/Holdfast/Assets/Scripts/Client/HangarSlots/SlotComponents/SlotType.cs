/// <summary>
/// Slot kinds; Hangar is the only value, so every slot is Hangar.
/// </summary>
public enum SlotType
{
	Hangar
}
