/*
 * Spawns the finish fire effects from the pool when the player's race result is first place, and
 * returns them to the pool on disable. On enable it looks at the group of player entities with a
 * result and a place. If a first-place player is already there, it spawns at once. Otherwise it
 * waits for the next entity added, handles it once, and also requests a medium vibration when
 * spawning.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Serialization;

public class FinishVfxHandler : MonoBehaviour
{
    [FormerlySerializedAs("finishFireRoots")]
    [ListDrawerSettings(DraggableItems = false, Expanded = true)]
    [SerializeField]
    private VfxPathWithRoot[] finishFires;
 
    private IGroup<GameEntity> playerFinishDataGroup;
    private List<GameObject> vfxs;

    private void Awake()
    {
        vfxs = new List<GameObject>();
        playerFinishDataGroup = Contexts.sharedInstance.game
            .GetGroup(GameMatcher.AllOf(GameMatcher.RaceResult, GameMatcher.Player, GameMatcher.Place));
    }

    private void OnEnable()
    {
        // GetSingleEntity expects at most one such player entity. This immediate path checks only
        // the place, not the result type, and does not vibrate.
        if (playerFinishDataGroup.count > 0 && playerFinishDataGroup.GetSingleEntity().place.value == 1)
        {
            foreach (var item in finishFires)
            {
                vfxs.Add(AssetPaths.CreatePooledGameObject(item.path, item.root));
            }
            return;
        }

        playerFinishDataGroup.OnEntityAdded += PlayerFinishDataGroup_OnEntityAdded;
    }

    private void OnDisable()
    {
        playerFinishDataGroup.OnEntityAdded -= PlayerFinishDataGroup_OnEntityAdded;
        foreach (var item in vfxs)
        {
            ObjectPoolHelper.ReturnToPool(item);
        }
        vfxs.Clear();
    }

    private void PlayerFinishDataGroup_OnEntityAdded(IGroup<GameEntity> group, GameEntity entity, int index, IComponent component)
    {
        // One-shot: only the first added entity is examined, whether or not it wins.
        playerFinishDataGroup.OnEntityAdded -= PlayerFinishDataGroup_OnEntityAdded;

        if (entity.place.value == 1 && entity.raceResult.type != RaceResultType.AllBotsDestroyed)
        {
            foreach (var item in finishFires)
            {
                vfxs.Add(AssetPaths.CreatePooledGameObject(item.path, item.root));
            }

            Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactMedium);
        }
    }
}
