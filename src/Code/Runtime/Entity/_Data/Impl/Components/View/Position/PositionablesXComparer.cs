/*
 * Orders position-bearing entities by the ascending x coordinate of their Position value, using
 * float CompareTo.
 */
using System.Collections.Generic;

sealed class PositionablesXComparer<T> : IComparer<T> where T : IPositionEntity {
    public int Compare(T p1, T p2) {
        return p1.position.value.x.CompareTo(p2.position.value.x);
    }
}
