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

    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      var num = float.MinValue;
      CarEntity carEntity = null;
      foreach (var carEntity1 in carEntities)
      {
        if (!(carEntity1 == ownerCar) && !carEntity1.isOffscreen &&
            (!carEntity1.hasGroup || !ownerCar.hasGroup || carEntity1.group.value != ownerCar.group.value) &&
            num < carEntity1.relativePosition.value.x)
        {
          num = carEntity1.relativePosition.value.x;
          carEntity = carEntity1;
        }
      }

      return carEntity;
    }

  }
