using System.Collections.Generic;

public sealed class ForwardCarSelector : BaseCarSelector, ICarSelector
  {
    public ForwardCarSelector(CarEntity ownerCar, Contexts contexts, params CardType[] ignoreCarWithAbilities)
      : base(contexts, ignoreCarWithAbilities)
    {
      this.ownerCar = ownerCar;
    }

    public CarEntity GetCar(CardType abilityType) => SelectCar(abilityType);

    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      CarEntity carEntity = null;
      var num1 = float.MaxValue;
      foreach (var carEntity1 in carEntities)
      {
        if (carEntity1 == ownerCar || carEntity1.isOffscreen ||
            carEntity1.hasGroup && ownerCar.hasGroup && carEntity1.group.value == ownerCar.group.value)
          continue;
        var num2 = carEntity1.relativePosition.value.x - ownerCar.relativePosition.value.x;
        if (num2 > 0.0 && num2 < num1)
        {
          num1 = num2;
          carEntity = carEntity1;
        }
      }

      return carEntity;
    }
  }
