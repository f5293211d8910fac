/*
 * Runs the upgrade button of a shell card. The level listener and a gears listener both call
 * OnLevel, which picks one of three states from the price for the current level and the player's
 * gears. OnLevel then writes the price to every label and switches the objects configured for that
 * state. Upgrade spends the gears, reports the spend, and replaces the Shell and the level; the
 * level replacement then refreshes the button.
 */
using Entitas;
using System.Collections.Generic;
using System;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShellUpgradeButtonBehaviour : SerializedMonoBehaviour, IEventListener, IShellLevelListener, IMetaAnyActualIntegerListener
{
    
#pragma warning disable 649
    /// <summary>
    /// For each state, this lists the objects to toggle and whether each one is turned on or off in
    /// that state. A state with no entry changes nothing.
    /// </summary>
    [SerializeField] private Dictionary<ShellState, List<StateDependentObject>> stateDependentObjectsDictionary;
    [SerializeField] private List<TextMeshProUGUI> priceLabels;
#pragma warning restore 649

    protected ShellEntity shellEntity;
    /// <summary>
    /// A meta entity created only to carry the any-integer listener; DestroyListeners marks it
    /// destroyed.
    /// </summary>
    protected MetaEntity metaListener;

    public void Upgrade()
    {
        Shell shell = shellEntity.shell.value;

        var data = Data.Shells.Upgrade;
        RarityType rarityType = shell.rarityType;
        List<int> prices = data.upgradeValues[rarityType];
        // Prices are indexed by level minus one, so a level 1 shell pays prices[0].
        int price = prices[shellEntity.level.value - 1];

        MetaEntity gears = Contexts.sharedInstance.meta.gearsEntity;
        // With too few gears, nothing changes.
        if (price <= gears.integer.value)
        {
            gears.ReplaceInteger(gears.integer.value - price);
            gears.AddCurrencyAnalyticsSpend(price, ContentClassType.Car, shell.carType.ToString(),
                CurrencySpendType.Upgrade);
            
            //send an upgrade event
            {
                // The reported content_level is the level before the upgrade, because the level is
                // replaced only afterwards.
                Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("upgrade_content",
                    new Dictionary<string, object>()
                    {
                        { "content_class", ContentClassType.Car.ToString() },
                        { "content_type", shell.carType.ToString() },
                        { "content_level", shellEntity.level.value }
                    });
            }

            Shell upgradedShell = Data.Shells.Storage.UpgradeShell(shell);
            // The Shell is replaced first and then the level, so the shell and level listeners on
            // this entity redraw the card with the upgraded values.
            shellEntity.ReplaceShell(upgradedShell);
            shellEntity.ReplaceLevel(upgradedShell.level);
            Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
        }
    }

    #region Callbacks

    public virtual void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;

        shellEntity.AddShellLevelListener(this);
        
        metaListener = Contexts.sharedInstance.meta.CreateEntity();
        metaListener.AddMetaAnyActualIntegerListener(this);
        
        // Draws the initial state, because the listeners report only later changes.
        OnLevel(shellEntity, shellEntity.level.value);
    }

    public void DestroyListeners()
    {
        metaListener.isDestroyed = true;
        if (shellEntity.hasShellLevelListener) shellEntity.RemoveShellLevelListener(this);
    }

    public void OnLevel(ShellEntity entity, int value)
    {
        var data = Data.Shells.Upgrade;
        RarityType rarityType = shellEntity.shell.value.rarityType;
        
        ShellState state;
        List<int> prices = data.upgradeValues[rarityType];
        // For example, with three prices, levels 1 to 3 show a price and level 4 or higher is
        // MaxLevel.
        if (value - 1 < prices.Count)
        {
            int price = prices[value - 1];
            foreach (TextMeshProUGUI priceLabel in priceLabels)
            {
                priceLabel.text = price.ToString();
            }

            // A price exactly equal to the gears counts as affordable, matching the check in
            // Upgrade.
            state = price > Contexts.sharedInstance.meta.gearsEntity.integer.value
                ? ShellState.Regular
                : ShellState.Upgrade;
        }
        else
        {
            state = ShellState.MaxLevel;
        }

        List<StateDependentObject> activeObjects;
        if (stateDependentObjectsDictionary.TryGetValue(state, out activeObjects))
        {
            foreach (StateDependentObject stateDependentObject in activeObjects)
            {
                stateDependentObject.gameObject.SetActive(stateDependentObject.isActive);
            }
        }
    }

    public void OnAnyActualInteger(MetaEntity entity, int value)
    {
        // Every meta integer change is heard, but only a gears change can alter whether the
        // upgrade is affordable.
        if (entity.isGears)
        {
            OnLevel(shellEntity, shellEntity.level.value);
        }
    }

    #endregion

    #region EmbeddedClasses

    private enum ShellState
    {
        Regular,
        Upgrade,
        MaxLevel
    }

    private struct StateDependentObject
    {
#pragma warning disable 649
        public GameObject gameObject;
        public bool isActive;
#pragma warning restore 649
    }

    #endregion
}
