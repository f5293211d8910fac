/// <summary>
/// Three vibration kinds with implicit values ImpactLight 0, ImpactMedium 1 and ImpactHeavy 2.
/// </summary>
public enum VibrationType {
	ImpactLight,
	ImpactMedium,
	ImpactHeavy
}
