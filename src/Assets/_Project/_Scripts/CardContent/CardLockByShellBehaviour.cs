/*
 * Ties a card's availability to the level of the shell that shares its slot handler.
 * CreateListeners finds that shell among live shells, subscribes to its level changes and applies
 * its current level at once. OnLevel then removes the card's Card component while the card's lock
 * number is above the shell level, and adds it back with type None once it is not.
 */
using Entitas;
using UnityEngine;

public sealed class CardLockByShellBehaviour : MonoBehaviour, IEventListener, IShellLevelListener
{
    private CardEntity cardEntity;
    private ShellEntity shellListener;

    public void CreateListeners(IEntity entity)
    {
        cardEntity = (CardEntity)entity;

        var matcher = ShellMatcher
            .AllOf(ShellMatcher.SlotHandler)
            .NoneOf(ShellMatcher.Destroyed);

        var shells = Contexts.sharedInstance.shell.GetGroup(matcher).GetEntities();
        // The shell is matched by an equal slot handler; when none matches, nothing is subscribed
        // and the card stays as it is.
        shellListener = System.Array.Find(shells, s => s.slotHandler.handler.Equals(cardEntity.slotHandler.handler));
        if (shellListener != null)
        {
            shellListener.AddShellLevelListener(this);
            OnLevel(shellListener, shellListener.level.value);
        }
    }

    public void DestroyListeners()
    {
        if (shellListener != null && shellListener.hasShellLevelListener)
        {
            shellListener.RemoveShellLevelListener(this);
        }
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

        // Example: lock number 3 with shell level 2 is locked, and at shell level 3 it unlocks.
        // The component is touched only when the state flips, so repeated events add or remove
        // nothing twice.
        bool isLocked = cardEntity.lockNumber.value > shell.level;
        if (isLocked && cardEntity.hasCard)
        {
            cardEntity.RemoveCard();
        }
        else if (!isLocked && !cardEntity.hasCard)
        {
            cardEntity.AddCard(CardType.None);
        }
    }
}
