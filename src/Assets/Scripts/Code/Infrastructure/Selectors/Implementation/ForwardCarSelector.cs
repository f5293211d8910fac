/*
 * Selects the nearest other onscreen, non-allied car strictly ahead of the owner by relative x, or
 * null if none is ahead.
 */
using System.Collections.Generic;

public sealed class ForwardCarSelector : BaseCarSelector, ICarSelector
  {
    public ForwardCarSelector(CarEntity ownerCar, Contexts contexts, params CardType[] ignoreCarWithAbilities)
      : base(contexts, ignoreCarWithAbilities)
    {
      this.ownerCar = ownerCar;
    }

    public CarEntity GetCar(CardType abilityType) => SelectCar(abilityType);

    /// <summary>
    /// Has no distance limit. A car at exactly the owner's x is not ahead and is never chosen.
    /// </summary>
    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      CarEntity carAhead = null;
      var closestAhead = float.MaxValue;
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
      }

      return carAhead;
    }
  }
