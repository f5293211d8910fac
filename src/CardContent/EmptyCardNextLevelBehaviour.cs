/*
 * Puts a Lock component on a locked card slot based on how far the owning shell is from unlocking
 * it. Each shell level change first removes any old Lock. It then adds Lock(true or false) to the
 * slot that the next level unlocks, depending on whether the player's gears cover the cost, and
 * Lock(false) to slots further away.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

public sealed class EmptyCardNextLevelBehaviour : MonoBehaviour, IEventListener, IShellLevelListener
{
    private CardEntity cardEntity;
    private ShellEntity shellListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        shellListener = cardEntity.uiHandler.handler.shellHandler.handler;
        shellListener.AddShellLevelListener(this);
        OnLevel(shellListener, shellListener.level.value);
    }

    public void DestroyListeners()
    {
        shellListener.RemoveShellLevelListener(this);
    }

    public void OnLevel(ShellEntity entity, int value)
    {
        if (!cardEntity.hasLockNumber)
        {
            return;
        }

        Shell shell = entity.shell.value;
        ShellsUpgradeData upgradeData = Data.Shells.Upgrade;
        RarityType rarity = shell.rarityType;

        // Example with shell level 2: lock number 3 is next, 4 or more is further away, and 2 or
        // less gets no Lock.
        bool isNext = cardEntity.lockNumber.value == (shell.level + 1);
        bool isNextNext = cardEntity.lockNumber.value > (shell.level + 1);

        if (cardEntity.hasLock)
        {
            cardEntity.RemoveLock();
        }

        if (isNext)
        {
            System.Collections.Generic.List<int> upgradeValues = upgradeData.upgradeValues[rarity];
            // The cost is read at index value-1 of the rarity's list; past its end, the next slot
            // gets no Lock.
            if (value - 1 < upgradeValues.Count)
            {
                int upgradeValue = upgradeValues[value - 1];
                cardEntity.AddLock(upgradeValue <= Contexts.sharedInstance.meta.gearsEntity.integer.value);
            }
        }
        else if (isNextNext)
        {
            cardEntity.AddLock(false);
        }
    }
}
