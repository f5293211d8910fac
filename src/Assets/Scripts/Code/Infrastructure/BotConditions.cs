/*
 * Answers questions about the race around a given car: enemies near, ahead or behind, threats such
 * as shields, rockets, shocks, drones, beacons, harpoons, mines, spikes, grenades and
 * self-destructions, its place, and free cells ahead. The constructor builds Entitas groups once
 * over the ability, car, card and motion contexts. These groups stay live, so every query reads
 * the entities as they are at call time. Several queries treat cars whose group value matches the
 * owner's as allies and skip them. Three lists are reused as scratch buffers, so their contents
 * hold only within the call that filled them.
 */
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
    /// <summary>
    /// Scratch list that HasFreeForwardCells fills from _cells on each call.
    /// </summary>
    private readonly List<MotionEntity> _cellsBuffer;
    private readonly CarsMotionService _carsMotionService;
    private readonly LocationContext _locationContext;
    private readonly IGroup<CarEntity> _carsWithPosition;
    private readonly IGroup<AbilityEntity> _targetingRocketsGroup;
    /// <summary>
    /// Shared by HasTargetingRocket and HasTargetingKillerRocket. Each refills it and then filters
    /// it down to rockets aimed at the owner.
    /// </summary>
    private readonly List<AbilityEntity> _targetingRocketsBuffer;
    private readonly IGroup<AbilityEntity> _mines;
    private readonly IGroup<AbilityEntity> _spikes;
    private readonly IGroup<AbilityEntity> _preparingShocks;
    private readonly List<AbilityEntity> _preparingShocksBuffer;
    private readonly IGroup<AbilityEntity> _shockShots;
    private readonly IGroup<AbilityEntity> _targetingDrones;
    private readonly IGroup<AbilityEntity> _targetingBeacons;
    private readonly IGroup<AbilityEntity> _targetingHarpoons;

    /// <summary>
    /// The harpoon hook group requires a hook with a rigidbody and excludes hooks that are
    /// launching or already have a target.
    /// </summary>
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

    /// <summary>
    /// Stops at the first enemy in group order that has a shield, or failing that an absorbing
    /// shield, so later shielded enemies are never checked. When not watching for elapsing shields,
    /// any such enemy yields true. Otherwise the remaining time must be at or below the threshold:
    /// with a threshold of 1.5 and a shield time of 1.0, the result is true.
    /// </summary>
    public bool DoElapsingShieldsExist(
      CarEntity ownerCar,
      bool watchesForEnemyElapsingShield,
      float enemyElapsingShieldTimeRemaining)
    {
      var result = false;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        if (carEntity.hasShield)
        {
          // A plain shield's time is checked before the absorbing-shield flag, so a car that has
          // both is judged by its shield time.
          result |= !watchesForEnemyElapsingShield || carEntity.shield.time <= enemyElapsingShieldTimeRemaining;
          break;
        }

        if (!carEntity.isAbsorbingShield)
          continue;
        result |=
          !watchesForEnemyElapsingShield || _carsAbilityService.GetAbilityByCarHandler(carEntity, CardType.AbsorbingShield)
            .timeRemaining.value <= enemyElapsingShieldTimeRemaining;
        break;
      }

      return result;
    }

    /// <summary>
    /// Counts self-destructions being prepared by any other car, teammates included, and compares
    /// only x positions with an inclusive limit.
    /// </summary>
    public bool IsSelfDestructionCloseEnough(CarEntity ownerCar, float maxDistance)
    {
      var result = false;
      foreach (var preparingAbility in _preparingAbilities)
      {
        if (preparingAbility.abilityPreparation.card != CardType.SelfDestruction ||
            preparingAbility.handler.value == ownerCar)
          continue;
        var distance = Mathf.Abs(preparingAbility.handler.value.position.value.x - ownerCar.position.value.x);
        if (distance <= maxDistance)
        {
          result = true;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Considers flamethrowers on other cars strictly behind the owner and no more than maxDistance
    /// back. closestDistance stays float.MaxValue when none qualify. With the owner at x 10,
    /// flamethrowers at 7 and 9, and a limit of 4, the result is true with a closest distance of 1.
    /// </summary>
    public bool IsBackFlamethrowerCloseEnough(
      CarEntity ownerCar,
      float maxDistance,
      out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var result = false;
      foreach (var flamethrower in _flamethrowers)
      {
        if (ownerCar == flamethrower.handler.value)
          continue;
        var ownerX = ownerCar.position.value.x;
        var flamethrowerX = flamethrower.handler.value.position.value.x;
        if (flamethrowerX >= ownerX || ownerX - flamethrowerX > maxDistance)
          continue;
        result = true;
        if (ownerX - flamethrowerX < closestDistance)
          closestDistance = ownerX - flamethrowerX;
      }

      return result;
    }

    /// <summary>
    /// Has no distance limit: any grenade not handled by the owner makes the result true, including
    /// grenades without a handler. closestDistance is the smallest full 3D distance.
    /// </summary>
    public bool HasClosestGrenade(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var result = false;
      foreach (var grenade in _grenades)
      {
        if (grenade.hasHandler && grenade.handler.value == ownerCar)
          continue;
        var distance = Vector3.Distance(ownerCar.position.value, grenade.position.value);
        if (distance < closestDistance)
          closestDistance = distance;
        result = true;
      }

      return result;
    }

    /// <summary>
    /// Measures the x gap to each hook's rigidbody rather than to a position component. The group
    /// only holds idle hooks, so hooks in flight or attached are ignored.
    /// </summary>
    public bool HasClosestHarpoonHook(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var result = false;
      foreach (var harpoonHook in _harpoonHooks)
      {
        if (harpoonHook.handler.value == ownerCar)
          continue;
        var distance = Mathf.Abs(ownerCar.position.value.x - harpoonHook.rigidbody.value.position.x);
        if (distance < closestDistance)
          closestDistance = distance;
        result = true;
      }

      return result;
    }

    /// <summary>
    /// Linear search that returns the first card of the given type held by the handler, or null.
    /// </summary>
    public CardEntity GetCard(CarEntity handler, CardType cardType)
    {
      foreach (var cardEntity in _cardsWithHandler)
      {
        if (cardEntity.handler.value == handler && cardEntity.card.type == cardType)
          return cardEntity;
      }

      return null;
    }

    /// <summary>
    /// Finds the owner's cell, then looks for any cell with a strictly greater x that contains no
    /// car. Every car with a relative position counts as occupying, teammates included. An empty
    /// cell list gives false. The cost grows with cells times cars, because each car's cell is
    /// looked up again for every candidate cell.
    /// </summary>
    public bool HasFreeForwardCells(CarEntity ownerCar)
    {
      _cells.GetEntities(_cellsBuffer);
      if (_cellsBuffer.Count == 0)
        return false;
      var ownerCell =
        _carsMotionService.GetCellContainingRelativePosition(_cellsBuffer, ownerCar.relativePosition.value);
      var result = false;
      foreach (var cell in _cellsBuffer)
      {
        if (cell.relativePosition.value.x <= ownerCell.relativePosition.value.x)
          continue;
        var isCellFree = true;
        foreach (var carEntity in _carsWithRelativePosition)
        {
          var carCell =
            _carsMotionService.GetCellContainingRelativePosition(_cellsBuffer, carEntity.relativePosition.value);
          if (carCell != cell)
            continue;
          isCellFree = false;
          break;
        }

        if (!isCellFree)
          continue;
        result = true;
        break;
      }

      return result;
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

    /// <summary>
    /// True only when exactly two cars have both the Car and Position components.
    /// </summary>
    public bool IsAliveTwoCars => _carsWithPosition.count == 2;

    /// <summary>
    /// Compares only the x gap, and the limit is exclusive: a car exactly maxDistance away does not
    /// count.
    /// </summary>
    public bool IsEnemyCloseEnough(CarEntity ownerCar, float maxDistance)
    {
      var result = false;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var distance = Mathf.Abs(carEntity.position.value.x - ownerCar.position.value.x);
        if (distance >= maxDistance)
          continue;
        result = true;
        break;
      }

      return result;
    }

    /// <summary>
    /// Starting closestAhead at maxDistance restricts the search to enemies with 0 &lt;= gap &lt;
    /// maxDistance, including a car at the same x. isShielded is overwritten on each closer find,
    /// so it reflects only the nearest front enemy. With the owner at 0, a shielded enemy at 3,
    /// another enemy at 5 and a limit of 6, the result is true and shielded.
    /// </summary>
    public bool IsFrontEnemyCloseEnough(CarEntity ownerCar, float maxDistance, out bool isShielded)
    {
      var result = false;
      var closestAhead = maxDistance;
      isShielded = false;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var distanceAhead = carEntity.position.value.x - ownerCar.position.value.x;
        if (distanceAhead >= 0.0 && distanceAhead < closestAhead)
        {
          result = true;
          closestAhead = distanceAhead;
          isShielded = carEntity.isAbsorbingShield || carEntity.hasShield || carEntity.hasHealingShield ||
                       carEntity.hasAbsorbingTurbo;
        }
      }

      return result;
    }

    /// <summary>
    /// Uses the same selection rule as IsFrontEnemyCloseEnough but returns the nearest enemy
    /// itself, or null.
    /// </summary>
    public CarEntity GetFrontEnemy(CarEntity ownerCar, float maxDistance)
    {
      var closestAhead = maxDistance;
      CarEntity frontEnemy = null;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var distanceAhead = carEntity.position.value.x - ownerCar.position.value.x;
        if (distanceAhead >= 0.0 && distanceAhead < closestAhead)
        {
          closestAhead = distanceAhead;
          frontEnemy = carEntity;
        }
      }

      return frontEnemy;
    }

    public bool IsOnTheFirstPlace(CarEntity ownerCar) => ownerCar.hasPlace && ownerCar.place.value == 1;

    /// <summary>
    /// Last place means the place value equals the number of cars with a position. A car without a
    /// place is neither first nor last.
    /// </summary>
    public bool IsOnTheLastPlace(CarEntity ownerCar) =>
      ownerCar.hasPlace && ownerCar.place.value == _carsWithPosition.count;

    /// <summary>
    /// Has no distance limit and includes enemies at the same x. isShielded is combined with OR
    /// over each car that was the nearest behind when it was visited.
    /// </summary>
    public bool DoesBackEnemyExist(CarEntity ownerCar, out bool isShielded)
    {
      isShielded = false;
      var closestBehind = float.MaxValue;
      CarEntity backEnemy = null;
      foreach (var carEntity in _carsWithPosition)
      {
        if (carEntity == ownerCar)
          continue;
        if (carEntity.hasGroup && ownerCar.hasGroup && carEntity.group.value == ownerCar.group.value)
          continue;
        var distanceBehind = ownerCar.position.value.x - carEntity.position.value.x;
        if (distanceBehind >= 0.0 && distanceBehind < closestBehind)
        {
          backEnemy = carEntity;
          closestBehind = distanceBehind;
          isShielded = isShielded || carEntity.hasShield || carEntity.isAbsorbingShield ||
                      carEntity.hasHealingShield || carEntity.hasAbsorbingTurbo;
        }
      }

      return backEnemy != null;
    }

    /// <summary>
    /// Returns false until the location has a calculated race distance. Otherwise it compares the
    /// owner's x as a fraction of that distance: x 600 on a distance of 1000 gives 0.6, which
    /// passes.
    /// </summary>
    public bool IsPassedHalfPathOnLocation(CarEntity ownerCar)
    {
      var result = false;
      if (_locationContext.locationEntity.hasCalculatedDistanceRace)
      {
        var raceDistance = _locationContext.locationEntity.calculatedDistanceRace.value;
        result = ownerCar.position.value.x / (double) raceDistance >= 0.5;
      }

      return result;
    }

    /// <summary>
    /// The return value only says whether any rocket targets the owner. hasCriticalDistancePassed
    /// is set only when watching, and only for rockets with a position within the critical 3D
    /// distance.
    /// </summary>
    public bool HasTargetingRocket(
      CarEntity ownerCar,
      bool watchesForCriticalDistanceRocket,
      float criticalDistanceRocketValue,
      out bool hasCriticalDistancePassed)
    {
      hasCriticalDistancePassed = false;
      _targetingRocketsGroup.GetEntities(_targetingRocketsBuffer);
      // Filters the buffer backwards so that RemoveAt does not shift elements past the loop and
      // skip them.
      for (var index = _targetingRocketsBuffer.Count - 1; index >= 0; --index)
      {
        if (_targetingRocketsBuffer[index].target.value != ownerCar)
          _targetingRocketsBuffer.RemoveAt(index);
      }

      var result = _targetingRocketsBuffer.Count > 0;
      if (watchesForCriticalDistanceRocket)
      {
        foreach (var targetingRocket in _targetingRocketsBuffer)
        {
          if (!targetingRocket.hasPosition)
            continue;
          var distance = Vector3.Distance(ownerCar.position.value, targetingRocket.position.value);
          if (distance <= criticalDistanceRocketValue)
          {
            hasCriticalDistancePassed = true;
            break;
          }
        }
      }

      return result;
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

    /// <summary>
    /// Rockets without rocket info count as zero damage. The result is true as soon as one rocket's
    /// damage is at least the owner's health: damage 50 against health 40 gives true.
    /// </summary>
    public bool HasTargetingKillerRocket(CarEntity ownerCar)
    {
      var result = false;
      _targetingRocketsGroup.GetEntities(_targetingRocketsBuffer);
      for (var index = _targetingRocketsBuffer.Count - 1; index >= 0; --index)
      {
        if (_targetingRocketsBuffer[index].target.value != ownerCar)
          _targetingRocketsBuffer.RemoveAt(index);
      }

      foreach (var targetingRocket in _targetingRocketsBuffer)
      {
        var damage = 0.0f;
        if (targetingRocket.hasRocketInfo)
          damage = targetingRocket.rocketInfo.value.damage;
        result = damage >= ownerCar.carHealth.amount;
        if (result)
          break;
      }

      return result;
    }

    /// <summary>
    /// Checks mines first and scans spikes only when no mine matched. Either must lie ahead within
    /// [0, maxDistance] inclusive and must not be handled by the owner.
    /// </summary>
    public bool AreFrontMinesAndSpikesCloseEnough(CarEntity ownerCar, float maxDistance)
    {
      var result = false;
      foreach (var mine in _mines)
      {
        if (mine.hasHandler && mine.handler.value == ownerCar)
          continue;
        var distanceAhead = mine.position.value.x - ownerCar.position.value.x;
        if (distanceAhead < 0.0 || distanceAhead > maxDistance)
          continue;
        result = true;
        break;
      }

      if (!result)
      {
        foreach (var spike in _spikes)
        {
          if (spike.hasHandler && spike.handler.value == ownerCar)
            continue;
          var distanceAhead = spike.position.value.x - ownerCar.position.value.x;
          if (distanceAhead < 0.0 || distanceAhead > maxDistance)
            continue;
          result = true;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// A shock being prepared is measured from the x of the car preparing it, while a fired shock
    /// shot is measured from the shot's own x. closestDistance is the minimum over both kinds and
    /// stays float.MaxValue when nothing targets the owner.
    /// </summary>
    public bool HasTargetingShock(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var ownerX = ownerCar.position.value.x;
      _preparingShocks.GetEntities(_preparingShocksBuffer);
      for (var index = _preparingShocksBuffer.Count - 1; index >= 0; --index)
      {
        if (_preparingShocksBuffer[index].target.value != ownerCar)
          _preparingShocksBuffer.RemoveAt(index);
      }

      foreach (var preparingShock in _preparingShocksBuffer)
      {
        var distance = Mathf.Abs(preparingShock.handler.value.position.value.x - ownerX);
        if (distance < closestDistance)
          closestDistance = distance;
      }

      var isTargetedByShockShot = false;
      foreach (var shockShot in _shockShots)
      {
        if (!(shockShot.target.value == ownerCar))
          continue;
        isTargetedByShockShot = true;
        var distance = Mathf.Abs(shockShot.position.value.x - ownerX);
        if (distance < closestDistance)
          closestDistance = distance;
      }

      return _preparingShocksBuffer.Count > 0 || isTargetedByShockShot;
    }

    /// <summary>
    /// Measures only the x gap to each drone aimed at the owner. closestDistance stays
    /// float.MaxValue when none are.
    /// </summary>
    public bool HasTargetingDrone(CarEntity ownerCar, out float closestDistance)
    {
      closestDistance = float.MaxValue;
      var result = false;
      foreach (var targetingDrone in _targetingDrones)
      {
        if (!(targetingDrone.target.value == ownerCar))
          continue;
        result = true;
        var distance = Mathf.Abs(targetingDrone.position.value.x - ownerCar.position.value.x);
        if (distance < closestDistance)
          closestDistance = distance;
      }

      return result;
    }

    /// <summary>
    /// Checks shocks, rockets, drones and beacons in that order and stops at the first one found.
    /// Passing false to the rocket check skips its distance test. Harpoons are not part of this
    /// check.
    /// </summary>
    public bool HasNoTargeters(CarEntity ownerCar) =>
      !HasTargetingShock(ownerCar, out var _) && !HasTargetingRocket(ownerCar, false, 0.0f, out var _) &&
      !HasTargetingDrone(ownerCar, out var _) && !HasTargetingBeacon(ownerCar);
  }
