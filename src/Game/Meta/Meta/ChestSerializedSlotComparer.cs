/*
 * Orders chests by ascending slotIdx. Chests sharing a slot compare equal.
 */
using System.Collections.Generic;

public class ChestSerializedSlotComparer : IComparer<ChestSerialized>
{
    public int Compare(ChestSerialized c1, ChestSerialized c2)
    {
        return c1.slotIdx.CompareTo(c2.slotIdx);
    }
}
