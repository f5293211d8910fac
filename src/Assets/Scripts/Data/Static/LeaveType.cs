/// <summary>
/// Ways of leaving: none, no network, or the app being closed.
/// </summary>
public enum LeaveType {
    None,
    NoNetwork,
    CloseApp
}
