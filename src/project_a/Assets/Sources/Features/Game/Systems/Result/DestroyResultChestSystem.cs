using Entitas;

public sealed class DestroyResultChestSystem : ITearDownSystem
{
    private readonly IGroup<MetaEntity> resultChests;

    public DestroyResultChestSystem(Contexts contexts, Services services)
    {
        resultChests = contexts.meta.GetGroup(MetaMatcher.ResultScreenChest);
    }

    /// <summary>
    /// Flags result-screen chest entities for destruction so none outlive this feature.
    /// </summary>
    public void TearDown()
    {
        foreach (var resultChest in resultChests)
        {
            resultChest.isDestroyed = true;
        }
    }
}
