/// <summary>
/// Race flag kinds: start or finish.
/// </summary>
public enum RaceFlagType {
    Start,
    Finish
}
