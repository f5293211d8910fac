/*
 * Selects the nearest other onscreen, non-allied car strictly ahead of the owner by relative x. If
 * none is ahead, it falls back to the car with the smallest absolute x gap in either direction.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class ForwardCarThenClosestSelector : BaseCarSelector, ICarSelector
  {
    public ForwardCarThenClosestSelector(
      Contexts contexts,
      CarEntity ownerCar,
      params CardType[] ignoreCarWithAbilities)
      : base(contexts, ignoreCarWithAbilities)
    {
      this.ownerCar = ownerCar;
    }

    public CarEntity GetCar(CardType abilityType) => SelectCar(abilityType);

    /// <summary>
    /// Both candidates are tracked in one pass. With the owner at 10 and cars at 6 and 13, the car
    /// at 13 is returned. With cars at 6 and 8, nothing is ahead, so the car at 8 is returned.
    /// </summary>
    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      CarEntity carAhead = null;
      CarEntity closestCar = null;
      var closestAhead = float.MaxValue;
      var closestDistance = float.MaxValue;
      foreach (var carEntity in carEntities)
      {
        if (carEntity == ownerCar || carEntity.isOffscreen ||
            carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var distanceAhead = carEntity.relativePosition.value.x - ownerCar.relativePosition.value.x;
        if (distanceAhead > 0.0 && distanceAhead < closestAhead)
        {
          closestAhead = distanceAhead;
          carAhead = carEntity;
        }

        // The fallback includes a car at the same x, with a gap of 0. It is null only when every
        // car is skipped.
        if (Mathf.Abs(distanceAhead) < closestDistance)
        {
          closestDistance = Mathf.Abs(distanceAhead);
          closestCar = carEntity;
        }
      }

      return carAhead ?? closestCar;
    }
  }
