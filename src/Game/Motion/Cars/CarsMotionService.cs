/*
 * Lays out a horizontal row of cells around the motion world origin and maps cars and positions
 * onto them. It converts between world and relative positions and works out a finishing place from
 * the places already taken. It also starts and queries speed effectors on cars. Cells are entities
 * linked through previous and next components; a car binds to a cell through its idle midpoint or
 * its snapping point. Each speed-curve or delta-speed call clears the car's idle and snapping
 * state, marks it moving and spawns a motion entity whose handler is the car.
 */
using UnityEngine;

using System;
using System.Collections.Generic;


using Entitas;

public class CarsMotionService : Service
{
    /// <summary>
    /// Positions and edges are relative to the motion world origin; only their x values are
    /// compared when locating cells.
    /// </summary>
    public struct CellDef
    {
        public Vector2 relativePosition;
        public Vector2 leftEdge;
        public Vector2 rightEdge;
    }

    /// <summary>
    /// These counts are read from Data on every access, not cached.
    /// </summary>
    public int StartCellsCount => Data.CarsMotion.StartCellsCount;
    public int MaxCellsCount => Data.CarsMotion.MaxCellsCount;
    public int SafeBufferSize => Data.CarsMotion.SafeBufferSize;

    readonly MotionContext motionContext;
    readonly CarContext carContext;
    readonly IGroup<MotionEntity> cells;
    readonly IGroup<CarEntity> cars;
    readonly IGroup<GameEntity> finishDatas;
    /// <summary>
    /// The buffers are reused on every call, so two methods of this service must not run at the
    /// same time.
    /// </summary>
    readonly List<GameEntity> finishDatasBuffer;
    readonly PlaceComparer<GameEntity> finishDatasComparer;
    readonly IGroup<MotionEntity> speedEffectors;
    readonly List<MotionEntity> speedEffectorsBuffer;

    public CarsMotionService(Contexts contexts)
        : base(contexts)
    {
        motionContext = contexts.motion;
        carContext = contexts.car;
        cells = contexts.motion.GetGroup(MotionMatcher.Cell);
        // Destroyed cars are excluded, so they never make a cell look occupied.
        cars = contexts.car.GetGroup
        (
            CarMatcher.AllOf(CarMatcher.Name, CarMatcher.RelativePosition)
                      .NoneOf(CarMatcher.Destroyed)
        );
        speedEffectors = contexts.motion
            .GetGroup(MotionMatcher.AllOf(MotionMatcher.SpeedEffector, MotionMatcher.Handler, MotionMatcher.Card));
        speedEffectorsBuffer = new List<MotionEntity>();
        finishDatas = contexts.game.GetGroup(GameMatcher.Place);
        finishDatasBuffer = new List<GameEntity>();
        finishDatasComparer = new PlaceComparer<GameEntity>();
    }

    /// <summary>
    /// Returns the unoccupied cell whose x is nearest to startCell's x, or null when every cell
    /// holds a car. On a tie the first cell in group order wins because of the strict less-than.
    /// startCell itself can be returned if it is empty.
    /// </summary>
    public MotionEntity FindClosestEmptyCell(MotionEntity startCell)
    {
        float closestDist = float.MaxValue;
        MotionEntity closestCell = null;
        foreach (MotionEntity cellEntity in cells)
        {
            bool hasCarInside = false;
            foreach (CarEntity carEntity in cars)
            {
                if (IsCellBoundWithCar(cellEntity, carEntity))
                {
                    hasCarInside = true;
                    break;
                }
            }
            if (!hasCarInside)
            {
                float relativeXDistance =
                    Mathf.Abs(cellEntity.relativePosition.value.x - startCell.relativePosition.value.x);
                if (relativeXDistance < closestDist)
                {
                    closestDist = relativeXDistance;
                    closestCell = cellEntity;
                }
            }
        }
        return closestCell;
    }

    /// <summary>
    /// Linear search where the first match wins. Because the end cells are open-ended, a miss only
    /// happens when no cell in the buffer is a chain end.
    /// </summary>
    public MotionEntity GetCellContainingRelativePosition(List<MotionEntity> searchBuffer, Vector2 relativePosition)
    {
        foreach (MotionEntity cellEntity in searchBuffer)
        {
            if (DoesCellContainRelativePosition(cellEntity, relativePosition))
            {
                return cellEntity;
            }
        }
        throw new InvalidOperationException("cell is null");
    }

    /// <summary>
    /// Builds StartCellsCount cells (not MaxCellsCount) centred on zero. With 4 cells of size 2:
    /// centres are -3, -1, 1, 3 and the row spans -4 to 4. With 3 cells, integer division gives 3/2
    /// = 1, so the centres are -2, 0, 2.
    /// </summary>
    public CellDef[] CreateCellDefinitions()
    {
        CarsMotionData motionData = Data.CarsMotion;
        int arraySize = motionData.StartCellsCount;
        CellDef[] result = new CellDef[arraySize];
        float cellSizeMeters = motionData.CellSizeMeters;
        for (int i = 0; i < arraySize; i++)
        {
            Vector2 relativePosition, leftEdge;
            if (i == 0)
            {
                // An even count adds half a cell so the centres straddle zero instead of landing
                // on it.
                relativePosition = (Vector2.left * (arraySize / 2) * cellSizeMeters)
                                 + (arraySize % 2 == 0
                                   ? Vector2.right * cellSizeMeters * 0.5f
                                   : Vector2.zero);
                leftEdge = relativePosition + Vector2.left * cellSizeMeters * 0.5f;
            }
            else
            {
                relativePosition = result[i - 1].relativePosition + Vector2.right * cellSizeMeters;
                // Each left edge comes from the previous cell's right edge through
                // FloatUtility.GetNextFloat rather than from this cell's centre. The check below
                // then rejects any edge that ends up equal to or left of that right edge.
                leftEdge = new Vector2(FloatUtility.GetNextFloat(result[i - 1].rightEdge.x), relativePosition.y);
            }
            Vector2 rightEdge = relativePosition + Vector2.right * cellSizeMeters * 0.5f;
            result[i] = new CellDef
            {
                relativePosition = relativePosition,
                leftEdge = leftEdge,
                rightEdge = rightEdge
            };
        }

        // Validates that adjacent cells neither share nor overlap an edge x and throws if they do.
        for (int i = 0; i < result.Length - 1; i++)
        {
            if (result[i].rightEdge.x == result[i + 1].leftEdge.x)
            {
                throw new InvalidOperationException("Got same left and right edges!");
            }
            if (result[i].rightEdge.x > result[i + 1].leftEdge.x)
            {
                throw new InvalidOperationException("Got previous cell's right edge righter than current cell's left edge!");
            }
        }

        return result;
    }

    /// <summary>
    /// A cell's index is how many previousEntity links lead back to the chain head, so the head is
    /// 0. Returns null when no cell has that depth. Each candidate walks its whole chain, so the
    /// cost grows with list size times depth.
    /// </summary>
    public MotionEntity GetCellWithIdx(List<MotionEntity> cellEntities, int idx)
    {
        MotionEntity cell = null;
        for (int i = 0; i < cellEntities.Count && cell == null; i++)
        {
            int idxBuffer = 0;
            MotionEntity iterationCell = cellEntities[i];
            while (iterationCell.hasPreviousEntity)
            {
                idxBuffer++;
                iterationCell = iterationCell.previousEntity.value;
            }
            if (idxBuffer == idx)
            {
                cell = cellEntities[i];
            }
        }
        return cell;
    }

    /// <summary>
    /// Applies a pure translation by the world entity's position, with no rotation or scale. It is
    /// the inverse of GetWorldPositionFromRelativePosition.
    /// </summary>
    public Vector3 GetRelativePositionFromWorldPosition(Vector3 worldPosition)
    {
        MotionEntity originEntity = motionContext.carsMotionWorldEntity;
        return worldPosition - originEntity.position.value;
    }

    public Vector3 GetWorldPositionFromRelativePosition(Vector3 relativePosition)
    {
        MotionEntity originEntity = motionContext.carsMotionWorldEntity;
        return relativePosition + originEntity.position.value;
    }

    /// <summary>
    /// Treats the sorted buffer as ascending by place and scans from the end for the highest entry
    /// not directly preceded by place minus one. It returns that entry's place minus one. Places 1,
    /// 2, 5 give 4; a lone place 3 gives 2. With no gap, or no entries, it returns carsCount.
    /// </summary>
    public int GetLoseFinishPlace()
    {
        finishDatas.GetEntities(finishDatasBuffer);
        finishDatasBuffer.Sort(finishDatasComparer);
        int result = carContext.carsCount.value;
        for (int i = finishDatasBuffer.Count - 1; i >= 0; i--)
        {
            // Used only as a 0/1 flag: the first entry stops the scan when it is above 1, and
            // later entries stop it when they break the consecutive run.
            int findLoseFinishPlaceStop =
                (i == 0 && finishDatasBuffer[i].place.value > 1)
                || (i > 0 && finishDatasBuffer[i].place.value - 1 != finishDatasBuffer[i - 1].place.value)
                ? 1 : 0;
            if (findLoseFinishPlaceStop > 0)
            {
                result = finishDatasBuffer[i].place.value - 1;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Both bounds are inclusive. The first cell (no previous) has no left bound and the last (no
    /// next) has no right bound, so out-of-row positions map to the end cells.
    /// </summary>
    bool DoesCellContainRelativePosition(MotionEntity cellEntity, Vector2 relativePosition)
    {
        bool relativePositionIsNotLessThanLeftCellEdge =
            relativePosition.x >= cellEntity.leftEdge.value.x || !cellEntity.hasPreviousEntity;
        bool relativePositionIsNotGreaterThanRightCellEdge =
            relativePosition.x <= cellEntity.rightEdge.value.x || !cellEntity.hasNextEntity;
        return relativePositionIsNotLessThanLeftCellEdge && relativePositionIsNotGreaterThanRightCellEdge;
    }

    /// <summary>
    /// A moving car is bound to no cell. An idle car uses the midpoint of its idle edges. Any other
    /// car must already carry a snapping point. Only the x of the binding point matters.
    /// </summary>
    bool IsCellBoundWithCar(MotionEntity cellEntity, CarEntity carEntity)
    {
        if (carEntity.hasMotionMoving)
        {
            return false;
        }
        Vector3 bindingPoint;
        if (carEntity.hasMotionIdle)
        {
            bindingPoint = Vector2.Lerp(carEntity.motionIdle.leftEdge, carEntity.motionIdle.rightEdge, 0.5f);
        }
        else
        {
            bindingPoint = carEntity.motionSnappingPoint.point;
        }
        return DoesCellContainRelativePosition(cellEntity, bindingPoint);
    }

    public void ApplySpeedCurve(CarEntity carEntity, AnimationCurve speedCurve, CardType byAbility)
    {
        // Tags the effector with the ability card so the card-based lookups below can find it.
        ApplySpeedCurve(carEntity, speedCurve).AddCard(byAbility);
    }

    /// <summary>
    /// The returned effector has no Card component yet. The speedEffectors group requires Card, so
    /// RemoveSpeedEffectorsFromCar and DoesCarHaveAbilitiesSpeedEffectors ignore it until a card is
    /// added.
    /// </summary>
    public MotionEntity ApplySpeedCurve(CarEntity carEntity, AnimationCurve speedCurve)
    {
        if (carEntity.hasMotionIdle)
        {
            carEntity.RemoveMotionIdle();
        }
        if (carEntity.hasMotionSnappingPoint)
        {
            carEntity.RemoveMotionSnappingPoint();
        }
        // Idle and snapping are removed first so IsCellBoundWithCar treats the car as moving and
        // bound to no cell.
        carEntity.ReplaceMotionMoving(0);
        MotionEntity effectEntity = motionContext.CreateEntity();
        effectEntity.AddHandler(carEntity);
        CurveSpeedEffector speedEffector = new CurveSpeedEffector(speedCurve);
        effectEntity.AddSpeedEffector(speedEffector);
        return effectEntity;
    }

    /// <summary>
    /// Same state switch as ApplySpeedCurve, but the curve is scaled by speedScale and timeScale.
    /// The card defaults to None, so the effector is always visible to the speedEffectors group.
    /// </summary>
    public void ApplyNormalizedSpeedCurve(
        CarEntity carEntity,
        AnimationCurve normalizedSpeedCurve,
        float speedScale,
        float timeScale,
        CardType cardType = CardType.None)
    {
        if (carEntity.hasMotionIdle)
        {
            carEntity.RemoveMotionIdle();
        }
        if (carEntity.hasMotionSnappingPoint)
        {
            carEntity.RemoveMotionSnappingPoint();
        }
        carEntity.ReplaceMotionMoving(0);
        MotionEntity effectEntity = motionContext.CreateEntity();
        effectEntity.AddHandler(carEntity);
        NormalizedCurveSpeedEffector speedEffector =
            new NormalizedCurveSpeedEffector(normalizedSpeedCurve, speedScale, timeScale);
        effectEntity.AddSpeedEffector(speedEffector);
        effectEntity.AddCard(cardType);
    }

    /// <summary>
    /// Adds a constant speed change for the given duration, tagged with the ability card.
    /// </summary>
    public void ApplyDeltaSpeed(CarEntity carEntity, float deltaSpeed, float duration, CardType byAbility)
    {
        if (carEntity.hasMotionIdle)
        {
            carEntity.RemoveMotionIdle();
        }
        if (carEntity.hasMotionSnappingPoint)
        {
            carEntity.RemoveMotionSnappingPoint();
        }
        carEntity.ReplaceMotionMoving(0);
        MotionEntity effectEntity = motionContext.CreateEntity();
        effectEntity.AddHandler(carEntity);
        ConstantSpeedEffector speedEffector = new ConstantSpeedEffector(deltaSpeed, duration);
        effectEntity.AddSpeedEffector(speedEffector);
        effectEntity.AddCard(byAbility);
    }

    /// <summary>
    /// Iterating the buffered snapshot means destroying entities does not change the collection
    /// being enumerated. Every effector on this car with a matching card is destroyed, not just the
    /// first one.
    /// </summary>
    public void RemoveSpeedEffectorsFromCar(CarEntity car, CardType cardType)
    {
        foreach (MotionEntity speedEffectorEntity in speedEffectors.GetEntities(speedEffectorsBuffer))
        {
            if (speedEffectorEntity.handler.value == car && speedEffectorEntity.card.type == cardType)
            {
                speedEffectorEntity.Destroy();
            }
        }
    }

    /// <summary>
    /// Returns true on the first effector of this car whose card is in cardTypes. An empty
    /// cardTypes array always yields false.
    /// </summary>
    public bool DoesCarHaveAbilitiesSpeedEffectors(CarEntity car, params CardType[] cardTypes)
    {
        foreach (MotionEntity speedEffectorEntity in speedEffectors.GetEntities(speedEffectorsBuffer))
        {
            if (speedEffectorEntity.handler.value != car)
            {
                continue;
            }
            for (int cardTypeIdx = 0; cardTypeIdx < cardTypes.Length; cardTypeIdx++)
            {
                if (cardTypes[cardTypeIdx] == speedEffectorEntity.card.type)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
