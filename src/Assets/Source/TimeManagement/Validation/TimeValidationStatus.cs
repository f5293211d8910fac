/// <summary>
/// Outcome TimeValidationService sets on each requester: Success when a server time was obtained,
/// otherwise Failed.
/// </summary>
public enum TimeValidationStatus {
	Success,
	Failed
}
