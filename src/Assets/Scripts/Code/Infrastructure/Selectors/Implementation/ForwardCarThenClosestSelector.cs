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

    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      CarEntity carEntity1 = null;
      CarEntity carEntity2 = null;
      var num1 = float.MaxValue;
      var num2 = float.MaxValue;
      foreach (var carEntity3 in carEntities)
      {
        if (carEntity3 == ownerCar || carEntity3.isOffscreen ||
            carEntity3.hasGroup && ownerCar.hasGroup && carEntity3.group.value == ownerCar.group.value)
          continue;
        var num3 = carEntity3.relativePosition.value.x - ownerCar.relativePosition.value.x;
        if (num3 > 0.0 && num3 < num1)
        {
          num1 = num3;
          carEntity1 = carEntity3;
        }

        if (Mathf.Abs(num3) < num2)
        {
          num2 = Mathf.Abs(num3);
          carEntity2 = carEntity3;
        }
      }

      return carEntity1 ?? carEntity2;
    }
  }
