using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class BotConditions
  {
    private readonly IGroup<AbilityEntity> _preparingAbilities;
    private readonly IGroup<AbilityEntity> _flamethrowers;
    private readonly IGroup<AbilityEntity> _grenades;
    private readonly IGroup<AbilityEntity> _harpoonHooks;
    private readonly CarsAbilityService _carsAbilityService;
    private readonly IGroup<CardEntity> _cardsWithHandler;
    private readonly IGroup<CarEntity> _carsWithRelativePosition;
    private readonly IGroup<CarEntity> _carsWithPlace;
    private readonly IGroup<MotionEntity> _cells;
    private readonly List<MotionEntity> _cellsBuffer;
    private readonly CarsMotionService _carsMotionService;
    private readonly LocationContext _locationContext;
    private readonly IGroup<CarEntity> _carsWithPosition;
    private readonly IGroup<AbilityEntity> _targetingRocketsGroup;
    private readonly List<AbilityEntity> _targetingRocketsBuffer;
    private readonly IGroup<AbilityEntity> _mines;
    private readonly IGroup<AbilityEntity> _spikes;
    private readonly IGroup<AbilityEntity> _preparingShocks;
    private readonly List<AbilityEntity> _preparingShocksBuffer;
    private readonly IGroup<AbilityEntity> _shockShots;
    private readonly IGroup<AbilityEntity> _targetingDrones;
    private readonly IGroup<AbilityEntity> _targetingBeacons;
    private readonly IGroup<AbilityEntity> _targetingHarpoons;

    public BotConditions(Contexts contexts, Services services)
    {
      _targetingRocketsGroup = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Target).AnyOf(AbilityMatcher.RocketElement, AbilityMatcher.RocketSwarmElement, AbilityMatcher.SmartRocketElement, AbilityMatcher.AtomicRocketElement, AbilityMatcher.FrozenRocketElement));
      _targetingRocketsBuffer = new List<AbilityEntity>();
      _mines = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.MineElement, AbilityMatcher.Position));
      _spikes = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.SpikesElement, AbilityMatcher.Position));
      _preparingShocks = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.PreparationShock, AbilityMatcher.Target));
      _preparingShocksBuffer = new List<AbilityEntity>();
      _shockShots = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.ShockShot, AbilityMatcher.Target, AbilityMatcher.Position));
      _targetingDrones = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.DroneElement, AbilityMatcher.Target, AbilityMatcher.Position));
      _targetingBeacons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.BeaconElement, AbilityMatcher.Target));
      _targetingHarpoons = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonElement, AbilityMatcher.Target));
      _grenades = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.GrenadeElement, AbilityMatcher.Position));
      _harpoonHooks = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.HarpoonElement, AbilityMatcher.HarpoonHook, AbilityMatcher.Rigidbody).NoneOf(AbilityMatcher.HarpoonLaunch, AbilityMatcher.Target));
      _locationContext = contexts.location;
      _carsWithPosition = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position));
      _preparingAbilities = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation, AbilityMatcher.Handler));
      _flamethrowers = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Flamethrower, AbilityMatcher.Handler));
      _carsAbilityService = services.CarsAbilityService;
      _carsWithRelativePosition = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.RelativePosition));
      _carsWithPlace = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Place));
      _cells = contexts.motion.GetGroup(MotionMatcher.Cell);
      _cellsBuffer = new List<MotionEntity>();
      _carsMotionService = services.CarsMotionService;
      _cardsWithHandler = contexts.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Handler));
    }

    public bool DoElapsingShieldsExist(
      CarEntity ownerCar,
      bool watchesForEnemyElapsingShield,
      float enemyElapsingShieldTimeRemaining)
    {
      var flag = false;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        if (carEntity.hasShield)
        {
          flag |= !watchesForEnemyElapsingShield || carEntity.shield.time <= enemyElapsingShieldTimeRemaining;
          break;
        }

        if (!carEntity.isAbsorbingShield)
          continue;
        flag |=
          !watchesForEnemyElapsingShield || _carsAbilityService.GetAbilityByCarHandler(carEntity, CardType.AbsorbingShield)
            .timeRemaining.value <= enemyElapsingShieldTimeRemaining;
        break;
      }

      return flag;
    }

    public bool IsSelfDestructionCloseEnough(CarEntity ownerCar, float maxDistance)
    {
      var flag = false;
      foreach (var preparingAbility in _preparingAbilities)
      {
        if (preparingAbility.abilityPreparation.card != CardType.SelfDestruction ||
            preparingAbility.handler.value == ownerCar)
          continue;
        var num = Mathf.Abs(preparingAbility.handler.value.position.value.x - ownerCar.position.value.x);
        if (num <= maxDistance)
        {
          flag = true;
          break;
        }
      }

      return flag;
    }

    public bool IsBackFlamethrowerCloseEnough(
      CarEntity ownerCar,
      float maxDistance,
      out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var flag = false;
      foreach (var flamethrower in _flamethrowers)
      {
        if (ownerCar == flamethrower.handler.value)
          continue;
        var x = ownerCar.position.value.x;
        var x2 = flamethrower.handler.value.position.value.x;
        if (x2 >= x || x - x2 > maxDistance)
          continue;
        flag = true;
        if (x - x2 < closestDistance)
          closestDistance = x - x2;
      }

      return flag;
    }

    public bool HasClosestGrenade(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var flag = false;
      foreach (var grenade in _grenades)
      {
        if (grenade.hasHandler && grenade.handler.value == ownerCar)
          continue;
        var num = Vector3.Distance(ownerCar.position.value, grenade.position.value);
        if (num < closestDistance)
          closestDistance = num;
        flag = true;
      }

      return flag;
    }

    public bool HasClosestHarpoonHook(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var flag = false;
      foreach (var harpoonHook in _harpoonHooks)
      {
        if (harpoonHook.handler.value == ownerCar)
          continue;
        var num = Mathf.Abs(ownerCar.position.value.x - harpoonHook.rigidbody.value.position.x);
        if (num < closestDistance)
          closestDistance = num;
        flag = true;
      }

      return flag;
    }

    public CardEntity GetCard(CarEntity handler, CardType cardType)
    {
      foreach (var cardEntity in _cardsWithHandler)
      {
        if (cardEntity.handler.value == handler && cardEntity.card.type == cardType)
          return cardEntity;
      }

      return null;
    }

    public bool HasFreeForwardCells(CarEntity ownerCar)
    {
      _cells.GetEntities(_cellsBuffer);
      if (_cellsBuffer.Count == 0)
        return false;
      var cellContainingRelativePosition =
        _carsMotionService.GetCellContainingRelativePosition(_cellsBuffer, ownerCar.relativePosition.value);
      var flag = false;
      foreach (var motionEntity1 in _cellsBuffer)
      {
        if (motionEntity1.relativePosition.value.x <= cellContainingRelativePosition.relativePosition.value.x)
          continue;
        var flag2 = true;
        foreach (var carEntity in _carsWithRelativePosition)
        {
          var motionEntity2 =
            _carsMotionService.GetCellContainingRelativePosition(_cellsBuffer, carEntity.relativePosition.value);
          if (motionEntity2 != motionEntity1)
            continue;
          flag2 = false;
          break;
        }

        if (!flag2)
          continue;
        flag = true;
        break;
      }

      return flag;
    }

    public bool DoesCarHaveAbilitiesSpeedEffectors(CarEntity car, params CardType[] cardTypes) => _carsMotionService
      .DoesCarHaveAbilitiesSpeedEffectors(car, cardTypes);

    public CarEntity GetCarWithPlace(int place)
    {
      foreach (var carEntity in _carsWithPlace)
      {
        if (carEntity.place.value == place)
          return carEntity;
      }

      return null;
    }

    public bool IsAliveTwoCars => _carsWithPosition.count == 2;

    public bool IsEnemyCloseEnough(CarEntity ownerCar, float maxDistance)
    {
      var flag = false;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var num = Mathf.Abs(carEntity.position.value.x - ownerCar.position.value.x);
        if (num >= maxDistance)
          continue;
        flag = true;
        break;
      }

      return flag;
    }

    public bool IsFrontEnemyCloseEnough(CarEntity ownerCar, float maxDistance, out bool isShielded)
    {
      var flag = false;
      var num1 = maxDistance;
      isShielded = false;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var num2 = carEntity.position.value.x - ownerCar.position.value.x;
        if (num2 >= 0.0 && num2 < num1)
        {
          flag = true;
          num1 = num2;
          isShielded = carEntity.isAbsorbingShield || carEntity.hasShield || carEntity.hasHealingShield ||
                       carEntity.hasAbsorbingTurbo;
        }
      }

      return flag;
    }

    public CarEntity GetFrontEnemy(CarEntity ownerCar, float maxDistance)
    {
      var num1 = maxDistance;
      CarEntity frontEnemy = null;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var num2 = carEntity.position.value.x - ownerCar.position.value.x;
        if (num2 >= 0.0 && num2 < num1)
        {
          num1 = num2;
          frontEnemy = carEntity;
        }
      }

      return frontEnemy;
    }

    public bool IsOnTheFirstPlace(CarEntity ownerCar) => ownerCar.hasPlace && ownerCar.place.value == 1;

    public bool IsOnTheLastPlace(CarEntity ownerCar) =>
      ownerCar.hasPlace && ownerCar.place.value == _carsWithPosition.count;

    public bool DoesBackEnemyExist(CarEntity ownerCar, out bool isShielded)
    {
      isShielded = false;
      var maxValue = float.MaxValue;
      CarEntity carEntity1 = null;
      foreach (var carEntity2 in _carsWithPosition)
      {
        if (carEntity2 == ownerCar)
          continue;
        if (carEntity2.hasGroup && ownerCar.hasGroup && carEntity2.group.value == ownerCar.group.value)
          continue;
        var num = ownerCar.position.value.x - carEntity2.position.value.x;
        if (num >= 0.0 && num < maxValue)
        {
          carEntity1 = carEntity2;
          maxValue = num;
          isShielded = isShielded || carEntity2.hasShield || carEntity2.isAbsorbingShield ||
                      carEntity2.hasHealingShield || carEntity2.hasAbsorbingTurbo;
        }
      }

      return carEntity1 != null;
    }

    public bool IsPassedHalfPathOnLocation(CarEntity ownerCar)
    {
      var flag = false;
      if (_locationContext.locationEntity.hasCalculatedDistanceRace)
      {
        var num = _locationContext.locationEntity.calculatedDistanceRace.value;
        flag = ownerCar.position.value.x / (double) num >= 0.5;
      }

      return flag;
    }

    public bool HasTargetingRocket(
      CarEntity ownerCar,
      bool watchesForCriticalDistanceRocket,
      float criticalDistanceRocketValue,
      out bool hasCriticalDistancePassed)
    {
      hasCriticalDistancePassed = false;
      _targetingRocketsGroup.GetEntities(_targetingRocketsBuffer);
      for (var index = _targetingRocketsBuffer.Count - 1; index >= 0; --index)
      {
        if (_targetingRocketsBuffer[index].target.value != ownerCar)
          _targetingRocketsBuffer.RemoveAt(index);
      }

      var flag = _targetingRocketsBuffer.Count > 0;
      if (watchesForCriticalDistanceRocket)
      {
        foreach (var rocketsBuffer in _targetingRocketsBuffer)
        {
          if (!rocketsBuffer.hasPosition)
            continue;
          var num = Vector3.Distance(ownerCar.position.value, rocketsBuffer.position.value);
          if (num <= criticalDistanceRocketValue)
          {
            hasCriticalDistancePassed = true;
            break;
          }
        }
      }

      return flag;
    }

    public bool HasTargetingBeacon(CarEntity ownerCar)
    {
      foreach (var targetingBeacon in _targetingBeacons)
      {
        if (targetingBeacon.target.value == ownerCar)
          return true;
      }

      return false;
    }

    public bool HasTargetingHarpoonHook(CarEntity car)
    {
      foreach (var targetingHarpoon in _targetingHarpoons)
      {
        if (targetingHarpoon.target.value == car)
          return true;
      }

      return false;
    }

    public bool HasTargetingKillerRocket(CarEntity ownerCar)
    {
      var flag = false;
      _targetingRocketsGroup.GetEntities(_targetingRocketsBuffer);
      for (var index = _targetingRocketsBuffer.Count - 1; index >= 0; --index)
      {
        if (_targetingRocketsBuffer[index].target.value != ownerCar)
          _targetingRocketsBuffer.RemoveAt(index);
      }

      foreach (var rocketsBuffer in _targetingRocketsBuffer)
      {
        var num = 0.0f;
        if (rocketsBuffer.hasRocketInfo)
          num = rocketsBuffer.rocketInfo.value.damage;
        flag = num >= ownerCar.carHealth.amount;
        if (flag)
          break;
      }

      return flag;
    }

    public bool AreFrontMinesAndSpikesCloseEnough(CarEntity ownerCar, float maxDistance)
    {
      var flag = false;
      foreach (var mine in _mines)
      {
        if (mine.hasHandler && mine.handler.value == ownerCar)
          continue;
        var num = mine.position.value.x - ownerCar.position.value.x;
        if (num < 0.0 || num > maxDistance)
          continue;
        flag = true;
        break;
      }

      if (!flag)
      {
        foreach (var spike in _spikes)
        {
          if (spike.hasHandler && spike.handler.value == ownerCar)
            continue;
          var num = spike.position.value.x - ownerCar.position.value.x;
          if (num < 0.0 || num > maxDistance)
            continue;
          flag = true;
          break;
        }
      }

      return flag;
    }

    public bool HasTargetingShock(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var x = ownerCar.position.value.x;
      _preparingShocks.GetEntities(_preparingShocksBuffer);
      for (var index = _preparingShocksBuffer.Count - 1; index >= 0; --index)
      {
        if (_preparingShocksBuffer[index].target.value != ownerCar)
          _preparingShocksBuffer.RemoveAt(index);
      }

      foreach (var preparingShocksBuffer in _preparingShocksBuffer)
      {
        var num = Mathf.Abs(preparingShocksBuffer.handler.value.position.value.x - x);
        if (num < closestDistance)
          closestDistance = num;
      }

      var flag = false;
      foreach (var shockShot in _shockShots)
      {
        if (!(shockShot.target.value == ownerCar))
          continue;
        flag = true;
        var num = Mathf.Abs(shockShot.position.value.x - x);
        if (num < closestDistance)
          closestDistance = num;
      }

      return _preparingShocksBuffer.Count > 0 || flag;
    }

    public bool HasTargetingDrone(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var flag = false;
      foreach (var targetingDrone in _targetingDrones)
      {
        if (!(targetingDrone.target.value == ownerCar))
          continue;
        flag = true;
        var num = Mathf.Abs(targetingDrone.position.value.x - ownerCar.position.value.x);
        if (num < closestDistance)
          closestDistance = num;
      }

      return flag;
    }

    public bool HasNoTargeters(CarEntity ownerCar) =>
      !HasTargetingShock(ownerCar, out var _) && !HasTargetingRocket(ownerCar, false, 0.0f, out var _) &&
      !HasTargetingDrone(ownerCar, out var _) && !HasTargetingBeacon(ownerCar);
  }
