/// <summary>
/// Holds the Slot that BotShellDefaultFactory builds for a bot. The reference cannot be swapped
/// after construction.
/// </summary>
public sealed class BotShell
{
	public readonly Slot slot;

	public BotShell(Slot slot)
	{
		this.slot = slot;
	}
}
