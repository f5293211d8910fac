/*
 * Selects the car with the greatest relative x among other onscreen, non-allied cars, even if it
 * is behind the owner.
 */
using System.Collections.Generic;

public sealed class FirstCarSelector : BaseCarSelector, ICarSelector
  {
    public FirstCarSelector(
      Contexts contexts,
      CarEntity ownerCar,
      params CardType[] ignoreCarWithAbilities)
      : base(contexts, ignoreCarWithAbilities)
    {
      this.ownerCar = ownerCar;
    }

    public CarEntity GetCar(CardType abilityType) => SelectCar(abilityType);

    /// <summary>
    /// The strict comparison keeps the first visited car on ties. The result is null when no car
    /// qualifies.
    /// </summary>
    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      var firstCarX = float.MinValue;
      CarEntity firstCar = null;
      foreach (var carEntity in carEntities)
      {
        if (!(carEntity == ownerCar) && !carEntity.isOffscreen &&
            (!carEntity.hasGroup || !ownerCar.hasGroup || carEntity.group.value != ownerCar.group.value) &&
            firstCarX < carEntity.relativePosition.value.x)
        {
          firstCarX = carEntity.relativePosition.value.x;
          firstCar = carEntity;
        }
      }

      return firstCar;
    }

  }
