public interface IWeightProvider
{
    /// <summary>
    /// Indexed source of integer weights, with a Count and a lookup by index.
    /// </summary>
    int Count();
    int GetWeightAtIdx(int idx);
}
