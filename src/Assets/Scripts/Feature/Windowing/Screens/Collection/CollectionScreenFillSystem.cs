/*
 * Builds the collection screen once at startup: for each CollectionNodeType value, in declaration
 * order, it creates a node entity and a tab entity handled by it.
 */
using Entitas;

public sealed class CollectionScreenFillSystem : IInitializeSystem
{
    private const string PathTabPrefab = "GUI/Screens/Collection/Tab/GUI_Screens_Collection_Tab";
    
    private readonly UiContext uiContext;
    
    public CollectionScreenFillSystem(Contexts contexts, Services services)
    {
        uiContext = contexts.ui;
    }

    public void Initialize()
    {
        var index = 0;
        foreach (CollectionNodeType type in System.Enum.GetValues(typeof(CollectionNodeType)))
        {
            UiEntity collectorEntity = uiContext.CreateEntity();
            collectorEntity.AddCollectionNode(type);
            collectorEntity.AddAsset(Data.Assets.screens[ScreenType.Collection].elements[ScreenElementType.CollectionNode]);

            UiEntity entity = uiContext.CreateEntity();
            entity.AddAsset(PathTabPrefab);
            entity.AddUiHandler(collectorEntity);
            // Only the first tab starts active; with three node types, tabs get sibling indices 0,
            // 1 and 2 and only index 0 is active.
            entity.isActive = index == 0;
            entity.AddSiblingIndex(index);

            index++;
        }
    }
}
