/*
 * Entity contract for a car-energy component holding a float amount, with add, replace and remove.
 */
using UnityEngine;

public interface ICarEnergyEntity {
    CarEnergyComponent carEnergy { get; }
    bool hasCarEnergy { get; }
    void AddCarEnergy(float newAmount);
    void ReplaceCarEnergy(float newAmount);
    void RemoveCarEnergy();
}
