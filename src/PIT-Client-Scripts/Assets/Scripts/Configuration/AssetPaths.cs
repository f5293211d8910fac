/*
 * Holds the string paths of prefabs and other resources in one asset, keyed by enums for screens,
 * popups, cars, abilities, chests, tutorials, rewards and game modes. Because it derives from
 * SerializedScriptableObject, Odin can serialize and edit these dictionaries in the inspector. The
 * nested structs group paths that belong together, such as a popup prefab and its element prefabs.
 * The static helper loads a prefab by path and returns a pooled instance placed under a given
 * parent.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.SocialPlatforms;

[CreateAssetMenu(fileName = "Asset Paths", menuName  = "Data/Assets/"+ nameof(AssetPaths))]
public sealed class AssetPaths : SerializedScriptableObject
{
    public const string ResourcesPath = "Prefabs/";

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public struct CarPath
    {
        public Dictionary<GameState, string> cars;
        public Dictionary<EmitterType, string> emitters;
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public struct PopupPath
    {
        public string popup;
        public Dictionary<ScreenElementType, string> elements;
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public struct ScreenPath
    {
        public string screen;
        public Dictionary<ScreenElementType, string> elements;
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public struct VfxChestCardPath
    {
        public Dictionary<RarityType, string> shinesIdle;
        public Dictionary<RarityType, string> shinesRare;
    }

    public Dictionary<ScreenType, ScreenPath> screens;
    public Dictionary<PopupType, PopupPath> popups;
    public string blockInputView, loadingView;

    [Space]
    public Dictionary<CarType, CarPath> cars;
    public Dictionary<CarVfxType, string> carVfx;
    public Dictionary<CarUiType, string> carUiElements;
    
    [Space]
    [ListDrawerSettings(DraggableItems = false, Expanded = true)]
    public string[] carNicknames;
    
    [Space]
    public Dictionary<AbilityElementType, string> abilityElements;
    public Dictionary<AbilityVfxType, string> abilityVfx;
        
    [Space]   
    [FoldoutGroup("Announcers", Order = 0)]
    public string announcerDefaultPath;
    [FoldoutGroup("Announcers", Order = 0)]
    public string announcerWantedPath;
    [FoldoutGroup("Announcers", Order = 0)]
    public string announcerPlacePath;
    [FoldoutGroup("Announcers", Order = 0)]
    public string announcerVictoryPath;
    [FoldoutGroup("Announcers", Order = 0)]
    public string announcerDefeatPath;
    
    [Space]
    public Dictionary<ChestType, string> chests;
    public ChestSizeCardPath rewardBigCard;
    public ChestSizeCardPath rewardSmallCard;
    public string chestShadow;
    
    [Space]
    public Dictionary<TutorialType, string> tutorialScenarios;
    public Dictionary<TutorialAnnouncerType, string> tutorialAnnouncers;

    [Space]
    public const string ResourcesSoundsPath = "Audio/";
    public string soundPrefabPath;
    
    [Space]
    public Dictionary<LeagueRewardType, string> leagueRewards;
    
    [Space]
    public Dictionary<ProposalComponent.Type, string> proposals;

    [Space]
    public Dictionary<UiVfxType, string> uiVfx;

    [Space]
    public Dictionary<RewardEntityType, VfxChestCardPath> chestCardsVfx;
    
    [Space]
    public Dictionary<GameMode, string> gameModes;
    public List<GameMode> gameModesOrder;
    
    [Space]
    public Dictionary<RarityType, string> shopCarShellShines;
    
    [Space]
    public Dictionary<AnnouncerType, string> vfxAnnouncers;

    /// <summary>
    /// Loads the prefab at a path relative to a Resources folder, takes an instance from the pool
    /// for that prefab rather than instantiating it directly, and attaches it under root.
    /// </summary>
    public static GameObject CreatePooledGameObject(string resourcesPath, Transform root) {
        // Resources.Load expects a path without a file extension, so ChangeExtension with null
        // removes it: "Prefabs/Car.prefab" becomes "Prefabs/Car", and a path with no extension
        // passes through unchanged.
        var source = Resources.Load<GameObject>(Path.ChangeExtension(resourcesPath, null));
        var instance = PoolManager.Instance.PoolForObject(source).Pop(null);
        // Passing false applies the local transform values rather than keeping the world position.
        // The next three lines then place the instance at root's origin with identity rotation and
        // unit scale, whatever state the pooled object had.
        instance.transform.SetParent(root, false);
        instance.transform.localPosition = Vector3.zero;
        instance.transform.localRotation = Quaternion.identity;
        instance.transform.localScale = Vector3.one;
        return instance;
    }
}
