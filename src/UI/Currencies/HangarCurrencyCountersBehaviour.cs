/*
 * Opens the shop from the hangar currency counters. Each button sets the Shop game state, picks
 * the coin or gem shop screen type and logs a minibank entry event, in that order.
 */
using UnityEngine;

public sealed class HangarCurrencyCountersBehaviour : MonoBehaviour
{
    public void ShowBankCoins()
    {
        Contexts.sharedInstance.game.ReplaceGameState(GameState.Shop);
        Contexts.sharedInstance.ui.ReplaceShopScreenType(ShopType.Coin);
        SendMinibankEvent();
    }

    public void ShowBankGems()
    {
        Contexts.sharedInstance.game.ReplaceGameState(GameState.Shop);
        Contexts.sharedInstance.ui.ReplaceShopScreenType(ShopType.Gem);
        SendMinibankEvent();
    }

    private void SendMinibankEvent()
    {
        Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("minibank_enter", null);
    }
}
