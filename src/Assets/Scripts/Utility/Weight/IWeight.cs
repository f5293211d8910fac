public interface IWeight
{
    /// <summary>
    /// Object that exposes its own integer weight through GetWeight.
    /// </summary>
    int GetWeight();
}
