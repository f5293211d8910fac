/*
 * Orders place-bearing entities by ascending place, e.g. 1 before 3.
 */
using System.Collections.Generic;

public sealed class PlaceComparer<T> : IComparer<T> where T : IPlaceEntity
{
    public int Compare(T p1, T p2)
    {
        return p1.place.value.CompareTo(p2.place.value);
    }
}
