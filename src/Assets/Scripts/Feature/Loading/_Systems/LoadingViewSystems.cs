/// <summary>
/// Groups loading view creation and its teardown check into one feature.
/// </summary>
public sealed class LoadingViewSystems : Feature
{
    public LoadingViewSystems(Contexts contexts, Services services)
    {
        Add(new CreateLoadingViewSystem(contexts, services));
        Add(new LoadingCheckDestroySystem(contexts, services));
    }
}
