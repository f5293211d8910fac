using Entitas;

public sealed class DestroyFinishDataSystem : ITearDownSystem
{
    private readonly IGroup<GameEntity> finishDatas;
    
    public DestroyFinishDataSystem(Contexts contexts, Services services)
    {
        finishDatas = contexts.game.GetGroup(GameMatcher.Place);
    }

    /// <summary>
    /// Flags every entity with a Place for destruction, not only the player.
    /// </summary>
    public void TearDown()
    {
        foreach (var finishData in finishDatas)
        {
            finishData.isDestroyed = true;
        }
    }
}
