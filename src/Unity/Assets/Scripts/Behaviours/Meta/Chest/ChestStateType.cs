/// <summary>
/// The values a ChestStateComponent can hold: appear, idle, jump, tap and open.
/// </summary>
public enum ChestStateType {
    Appear,
    Idle,
    Jump,
    Tap,
    Open
}
