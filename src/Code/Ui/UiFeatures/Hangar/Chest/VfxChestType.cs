/// <summary>
/// A single chest vfx kind; its only value, ShineIdle, is zero.
/// </summary>
public enum VfxChestType {
	ShineIdle
}
