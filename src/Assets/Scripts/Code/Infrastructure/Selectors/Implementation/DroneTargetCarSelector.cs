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

    public CarEntity GetCar(CardType abilityType) => SelectCar(abilityType);

    protected override CarEntity FindCarTarget(List<CarEntity> carEntities)
    {
      CarEntity carEntity1 = null;
      CarEntity carEntity2 = null;
      var offset1 = this.offset;
      var offset2 = this.offset;
      foreach (var carEntity3 in carEntities)
      {
        if (carEntity3 == this.ownerCar || carEntity3.isOffscreen ||
            carEntity3.hasGroup && this.ownerCar.hasGroup &&
            carEntity3.group.value == this.ownerCar.group.value)
          continue;
        var num = carEntity3.relativePosition.value.x - this.drone.relativePosition.value.x;
        if (num > 0.0 && num < offset1)
        {
          offset1 = num;
          carEntity1 = carEntity3;
        }

        if (num < 0.0 && Mathf.Abs(num) < offset2)
        {
          offset2 = Mathf.Abs(num);
          carEntity2 = carEntity3;
        }
      }

      if (carEntity1 != null && carEntity2 != null)
      {
        var num1 = Mathf.Abs(this.drone.relativePosition.value.x - carEntity1.relativePosition.value.x -
                             this.forwardOffset);
        var num2 = Mathf.Abs(this.drone.relativePosition.value.x - carEntity2.relativePosition.value.x);
        return num1 < num2 ? carEntity1 : carEntity2;
      }

      return carEntity1 ?? carEntity2;
    }
  }
