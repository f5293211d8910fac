/// <summary>
/// States of a remote config fetch, starting at NoFetchYet before any fetch has run.
/// </summary>
public enum RemoteConfigFetchStatus {
    NoFetchYet,
    Success,
    Failure,
    Throttled
}
