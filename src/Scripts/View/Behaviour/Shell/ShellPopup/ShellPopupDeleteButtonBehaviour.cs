/*
 * Handles the shell popup's delete button, which turns a shell into gears. The label shows the
 * gear payout from the upgrade data for the shell's level and rarity. DeleteShell logs an
 * analytics event, removes the shell from storage, credits the gears and closes the popup.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ShellPopupDeleteButtonBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField]
    private TextMeshProUGUI priceLabel;

    private UiEntity uiEntity;
    private ShellEntity shellEntity;

    private AnalyticsService analyticsService;

    private int Price
    {
        get
        {
            var shellsUpgradeData = Data.Shells.Upgrade;
            var rarity = shellEntity.shell.value.rarityType;

            return shellsUpgradeData.GetDustingGears(shellEntity.level.value, rarity);
        }
    }

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        shellEntity = uiEntity.shellHandler.handler;

        // Called only here, so the price label is set once, when the popup opens.
        OnLevel(shellEntity, shellEntity.level.value);

        analyticsService = Services.sharedInstance.AnalyticsService;
    }

    public void DestroyListeners()
    {
    }

    public void OnLevel(ShellEntity entity, int value)
    {
        priceLabel.text = Price.ToString();
    }

    public void DeleteShell()
    {
        // Storage counts are logged before the shell is removed, so count_car still includes it.
        analyticsService.CreateFirebaseEvent("spray_car", new Dictionary<string, object>
        {
            {"content_level", shellEntity.level.value},
            {"content_type", shellEntity.shell.value.carType.ToString()},
            {"count_slots", Data.Shells.Storage.ShellsCapacity},
            {"count_car", Data.Shells.Storage.SavedShells.Count}
        });
        
        Data.Shells.Storage.RemoveShell(shellEntity.shell.value);

        var gearsEntity = Contexts.sharedInstance.meta.gearsEntity;

        // The shell entity keeps its level after the storage removal, so Price gives the same
        // payout: 100 gears with a price of 30 become 130.
        gearsEntity.ReplaceInteger(gearsEntity.integer.value + Price);
        gearsEntity.AddCurrencyAnalyticsEarn(Price, CurrencyGetActivityType.Spray);
        
        shellEntity.isDestroyed = true;
        uiEntity.isDestroyed = true;
        Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
    }
}
