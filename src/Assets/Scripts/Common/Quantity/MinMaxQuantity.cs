/*
 * Serializable pair of integer bounds, min and max, that can be edited in the inspector.
 */
using System;

[Serializable]
public struct MinMaxQuantity
{
    public int min;
    public int max;
}
