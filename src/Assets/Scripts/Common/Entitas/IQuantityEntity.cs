/*
 * Entity contract for a quantity component whose value and max value, both ints, are passed
 * together on add and replace.
 */
using UnityEngine;

public interface IQuantityEntity {
    QuantityComponent quantity { get; }
    bool hasQuantity { get; }
    void AddQuantity(int newValue, int newMaxValue);
    void ReplaceQuantity(int newValue, int newMaxValue);
    void RemoveQuantity();
}
