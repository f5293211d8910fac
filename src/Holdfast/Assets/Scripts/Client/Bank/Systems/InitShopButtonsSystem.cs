/*
 * Runs once at startup. It creates a pooled button entity for each active shop type in the
 * configured order, all owned by the screen entity. Then it gives the screen its starting shop
 * type, which triggers the matching cell-creation system.
 */
using Entitas;

public sealed class InitShopButtonsSystem : IInitializeSystem
{
    private readonly UiContext uiContext;

    public InitShopButtonsSystem(Contexts contexts, Services services)
    {
        uiContext = contexts.ui;
    }

    public void Initialize()
    {
        UiEntity screenEntity = uiContext.screenEntity;

        ShopType[] buttonsTypes = Data.ShopData.buttonsOrder;
        for (int i = 0, count = buttonsTypes.Length; i < count; i++)
        {
            ShopButtonDataActive buttonData = Data.ShopData.buttons[buttonsTypes[i]];
            if (!buttonData.isActive)
                continue;

            UiEntity buttonEntity = uiContext.CreateEntity();
            buttonEntity.AddShopType(buttonsTypes[i]);
            buttonEntity.AddUiHandler(screenEntity);
            buttonEntity.AddShopButton(buttonData.buttonData);
            buttonEntity.AddAsset(Data.Assets.screens[screenEntity.screen.type].elements[ScreenElementType.ShopButton]);
            // The position comes from the configured order, skipped types included; with order A,
            // B, C and B inactive, the buttons get 0 and 2.
            buttonEntity.AddActiveInScroll(i);
            buttonEntity.isPoolView = true;
        }

        // Uses Add rather than Replace, so the screen entity must not already have a ShopType.
        screenEntity.AddShopType(uiContext.shopScreenType.value);
    }
}
