/// <summary>
/// Two card vfx kinds, ShineIdle as zero and ShineRare as one.
/// </summary>
public enum VfxCardType {
	ShineIdle,
	ShineRare
}
