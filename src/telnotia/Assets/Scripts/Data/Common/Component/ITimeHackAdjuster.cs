/// <summary>
/// Adjusts against a server timestamp that is given as a long.
/// </summary>
public interface ITimeHackAdjuster {
    void Adjust(long serverTimestamp);
}
