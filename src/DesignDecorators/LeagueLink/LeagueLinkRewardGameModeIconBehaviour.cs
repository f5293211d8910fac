/*
 * Shows the locked and unlocked game-mode icons for a league reward. CreateListeners reads the
 * game mode from the entity's reward link, looks up one sprite in each inspector-filled dictionary
 * and sizes both images to fit. Nothing is subscribed, so DestroyListeners has nothing to undo.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public sealed class LeagueLinkRewardGameModeIconBehaviour : SerializedMonoBehaviour, IEventListener
{
    [SerializeField] private Dictionary<GameMode, Sprite> lockedSpritesForModes;
    [SerializeField] private Dictionary<GameMode, Sprite> unlockedSpritesForModes;
    [SerializeField] private Image                        lockedImage;
    [SerializeField] private Image                        unlockedImage;
    

    public void CreateListeners(IEntity entity)
    {
        LeagueEntity leagueEntity = (LeagueEntity) entity;
        // The dictionary indexer throws KeyNotFoundException if the mode has no entry in either
        // map.
        lockedImage.sprite = lockedSpritesForModes[leagueEntity.leagueReward.link.gameMode];
        unlockedImage.sprite = unlockedSpritesForModes[leagueEntity.leagueReward.link.gameMode];

        // SetNativeSize runs after the sprite swap so each RectTransform takes the new sprite's
        // pixel size.
        lockedImage.SetNativeSize();
        unlockedImage.SetNativeSize();
    }

    public void DestroyListeners()
    {
    }
}
