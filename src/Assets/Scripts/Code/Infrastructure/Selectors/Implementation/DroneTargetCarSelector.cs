/*
 * Picks a drone's target among other onscreen, non-allied cars by measuring from the drone's x,
 * not the owner's. It keeps the nearest car strictly ahead and the nearest strictly behind, each
 * within fireDistance, exclusive. When both exist, the car ahead is charged forwardCarOffset extra
 * before the two are compared.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class DroneTargetCarSelector : BaseCarSelector, ICarSelector
  {
    private readonly AbilityEntity drone;
    private readonly float offset;
    private readonly float forwardOffset;

    public DroneTargetCarSelector(
      Contexts contexts,
      CarEntity ownerCar,
      AbilityEntity drone,
      DroneAbilityInfo droneAbilityInfo,
      params CardType[] ignoreCarWithAbilities)
      : base(contexts, ignoreCarWithAbilities)
    {
      this.ownerCar = ownerCar;
      this.drone = drone;
      this.offset = droneAbilityInfo.fireDistance;
      this.forwardOffset = droneAbilityInfo.forwardCarOffset;
    }

    /// <summary>
    /// Forwards to the inherited SelectCar. FindCarTarget below overrides the base selection step
    /// and receives the candidate list.
    /// </summary>
    public CarEntity GetCar(CardType abilityType) => SelectCar(abilityType);

    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      CarEntity carAhead = null;
      CarEntity carBehind = null;
      var closestAhead = this.offset;
      var closestBehind = this.offset;
      foreach (var carEntity in carEntities)
      {
        if (carEntity == this.ownerCar || carEntity.isOffscreen ||
            carEntity.hasGroup && this.ownerCar.hasGroup &&
            carEntity.group.value == this.ownerCar.group.value)
          continue;
        var distanceAhead = carEntity.relativePosition.value.x - this.drone.relativePosition.value.x;
        if (distanceAhead > 0.0 && distanceAhead < closestAhead)
        {
          closestAhead = distanceAhead;
          carAhead = carEntity;
        }

        if (distanceAhead < 0.0 && Mathf.Abs(distanceAhead) < closestBehind)
        {
          closestBehind = Mathf.Abs(distanceAhead);
          carBehind = carEntity;
        }
      }

      // For a car ahead, the value works out to its gap plus forwardOffset. With a gap ahead of 3,
      // a gap behind of 4 and an offset of 2, the comparison is 5 against 4, so the car behind
      // wins.
      if (carAhead != null && carBehind != null)
      {
        var carAheadDistance = Mathf.Abs(this.drone.relativePosition.value.x - carAhead.relativePosition.value.x -
                             this.forwardOffset);
        var carBehindDistance = Mathf.Abs(this.drone.relativePosition.value.x - carBehind.relativePosition.value.x);
        return carAheadDistance < carBehindDistance ? carAhead : carBehind;
      }

      // Returns whichever side was found, or null. A car at exactly the drone's x is on neither
      // side.
      return carAhead ?? carBehind;
    }
  }
