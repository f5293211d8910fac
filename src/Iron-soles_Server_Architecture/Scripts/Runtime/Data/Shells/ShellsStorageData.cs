/*
 * Keeps the player's shell inventory and slots in the prefs service, next to a few configured
 * constants. SavedShells and SavedSlots serialize whole lists in Odin's binary format and store
 * the bytes as a string. Every read deserializes a new copy, so callers modify the list they
 * received and then assign it back. The mutating methods follow that read, modify and write-back
 * pattern. SavedShells has a private setter and is written only by AddShells, RemoveShell,
 * UpgradeShell and ReplaceSlot.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

[CreateAssetMenu(fileName = "Shells Storage Data", menuName = "Data/Shells/Shells Storage Data")]
public sealed class ShellsStorageData : SerializedScriptableObject
{
    private const string SavedShellsKey = "saved_shells";
    private const string SavedSlotsKey = "saved_slots";
    private const string ActiveSlotIndexKey = "active_slot_index";
    private const string ShellsStorageCapacity = "shells_capacity";

    public Slot                 defaultSlot;

    public int                  maxSlotsCount;
    //Level : quantity
    public int[]                additionalAbilitiesBorders;
    public int                  shellsCapacityOnStart;
    public int                  gemsPerNewShell;
    
    public int                  ActiveSlotIndex
    {
        get
        {
            // Defaults to slot 0 when no index has been stored.
            return Services.sharedInstance.PrefsService.GetInt(ActiveSlotIndexKey, 0);
        }
        set
        {
            Services.sharedInstance.PrefsService.SetInt(ActiveSlotIndexKey, value);
        }
    }

    public int                 ShellsCapacity
    {
        get
        {
            // Falls back to shellsCapacityOnStart until a capacity has been written.
            return Services.sharedInstance.PrefsService.GetInt(ShellsStorageCapacity, shellsCapacityOnStart);
        }
        set
        {
            Services.sharedInstance.PrefsService.SetInt(ShellsStorageCapacity, value);
        }
    }

    public int FreeShellsCount
    {
        get
        {
            // Goes negative when more shells are saved than the capacity allows; IsRedundant flags
            // list positions at or past the capacity.
            return ShellsCapacity - SavedShells.Count;
        }
    }

    public List<Shell>          SavedShells
    {
        get
        {
            // The default is an empty list serialized the same way, so a missing key deserializes
            // to an empty list.
            var bytes = SerializationUtility.SerializeValue(new List<Shell>(), DataFormat.Binary);
            var json = Encoding.Default.GetString(bytes);
            var str = Services.sharedInstance.PrefsService.GetString(SavedShellsKey, json);
            byte[] nbytes = Encoding.Default.GetBytes(str);
            var shells = SerializationUtility.DeserializeValue<List<Shell>>(nbytes, DataFormat.Binary);
            return shells;
        }
        private set
        {
            var bytes = SerializationUtility.SerializeValue(value, DataFormat.Binary);
            var json = Encoding.Default.GetString(bytes);
            Services.sharedInstance.PrefsService.SetString(SavedShellsKey, json);
        }
    }

    public List<Slot>           SavedSlots
    {
        get
        {
            // With no stored slots, the list holds only defaultSlot.
            var defaultOne = new List<Slot>();
            defaultOne.Add(defaultSlot);
            
            var bytes = SerializationUtility.SerializeValue(defaultOne, DataFormat.Binary);
            var json = Encoding.Default.GetString(bytes);
            var str = Services.sharedInstance.PrefsService.GetString(SavedSlotsKey, json);
            byte[] nbytes = Encoding.Default.GetBytes(str);
            
            var slots = SerializationUtility.DeserializeValue<List<Slot>>(nbytes, DataFormat.Binary);
            return slots;
        }
        set
        {
            var bytes = SerializationUtility.SerializeValue(value, DataFormat.Binary);
            var json = Encoding.Default.GetString(bytes);
            Services.sharedInstance.PrefsService.SetString(SavedSlotsKey, json);
        }
    }

    public int NewShellsScrollCount {
        get
        {
            return GetNewShellsQuantity(true);
        }
    }
    
    public int NewShellsSlotCount  {
        get
        {
            return GetNewShellsQuantity(false);
        }
    }

    public void AddShells(params Shell[] shells)
    {
        // Reads a copy, appends to it and writes the whole list back; changing the copy alone
        // would not persist anything.
        var tempList = SavedShells;
        tempList.AddRange(shells);
        SavedShells = tempList;

        // Marks a car type as received the first time any shell of that type is added.
        foreach (var shell in shells)
        {
            if (!Data.Cars.GetCarData(shell.carType).IsReceivedAtLeastOnce)
            {
                Data.Cars.GetCarData(shell.carType).IsReceivedAtLeastOnce = true;
            }
        }
    }

    public void RemoveShell(Shell shell)
    {
        var tempList = SavedShells;
        // Matches by id, so every stored shell with that id is removed. An unknown id leaves the
        // list as it was, but the list is still rewritten.
        tempList.RemoveAll(s => s.id == shell.id);
        SavedShells = tempList;
    }

    /// <summary>
    /// Raises the level by one wherever the shell is found, both in the inventory and in a slot
    /// holding it. If the shell is in both, the slot copy is returned; if it is in neither, a
    /// default Shell is returned.
    /// </summary>
    public Shell UpgradeShell(Shell shell)
    {
        Shell upgradedShell = new Shell();

        var index = -1;

        //scroll
        var tempListShells = SavedShells;
        var tempListSlots = SavedSlots;

        index = tempListShells.FindIndex(s => s.id == shell.id);

        if (index >= 0)
        {
            upgradedShell = tempListShells[index];
            upgradedShell.level += 1;
            tempListShells[index] = upgradedShell;
            SavedShells = tempListShells;
        }

        //slot
        index = tempListSlots.FindIndex(s => s.shell.id == shell.id);

        if (index >= 0)
        {
            upgradedShell = tempListSlots[index].shell;
            upgradedShell.level += 1;
            // Slot is a class, so this assignment changes the element inside tempListSlots, and
            // that list is then written back.
            tempListSlots[index].shell = upgradedShell;
            SavedSlots = tempListSlots;
        }
        
        return upgradedShell;
    }

    /// <summary>
    /// Positions at or beyond ShellsCapacity are over the limit; with capacity 10, index 10 is
    /// redundant and index 9 is not.
    /// </summary>
    public bool IsRedundant(int scrollIndex)
    {
        return scrollIndex >= ShellsCapacity;
    }

    /// <summary>
    /// Puts the entity's shell into the given slot. If that shell came from the inventory, the
    /// slot's previous shell takes its inventory position and the entity is updated to show it. The
    /// new slot starts with an empty ability list.
    /// </summary>
    public Slot ReplaceSlot(int slotIndex, ShellEntity shellEntity)
    {
        Shell shellForReplace = shellEntity.shell.value;
    
        Slot currentSlot;
        currentSlot = new Slot()
        {
            shell = shellForReplace,
            abilities = new List<CardType>()
        };
    
        var tempListShells = SavedShells;

        var indexInList = tempListShells.FindIndex(sh => sh.id == shellForReplace.id);
        // A shell not found in the inventory leaves both stored lists as they were, and the slot
        // is returned without being stored.
        if (indexInList < 0) return currentSlot;//Is Receive By Scroll
        
        // The old shell is read before the slot is overwritten further down.
        var tempShell = SavedSlots[slotIndex].shell;
    
        tempListShells[indexInList] = tempShell;
        SavedShells = tempListShells;
        shellEntity.ReplaceShell(tempShell);
        shellEntity.ReplaceLevel(tempShell.level);
        shellEntity.isNew = tempShell.IsNew;
        shellEntity.isReplaced = false;
        
        // SavedSlots is read again here, giving a fresh copy to modify and store.
        var tempListSlot = SavedSlots;
        tempListSlot[slotIndex] = currentSlot;
        SavedSlots = tempListSlot;
        
        return currentSlot;
    }

    private int GetNewShellsQuantity(bool isFromScrolls)
    {
        var count = 0;
        if (isFromScrolls)
        {
            var scrolls = SavedShells;
            // Shells with an empty id are not counted, even though IsNew defaults to true for
            // them.
            count = scrolls.Count(x => x.IsNew && !string.IsNullOrEmpty(x.id));
        }
        else
        {
            var slots = SavedSlots;
            count = slots.Count(x => x.shell.IsNew && !string.IsNullOrEmpty(x.shell.id));
        }


        return count;
    }
}
