/*
 * Inspector-edited chest settings: icons by chest type, the chest givers, the hangar slot count,
 * unlock seconds by type, and which giver each early race or place awards. The lookups use the
 * dictionary indexer, so they throw when a key is missing.
 */
using System.Collections.Generic;
using System.Linq;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Chests/Chests Data", fileName = "Chests Data")]
public sealed class ChestsData : SerializedScriptableObject
{
    public Dictionary<ChestType, Sprite> chestIcons;
    public List<ChestGiverData> allChestGiverData;

    [Space, Header("Hangar slots")]
    public int slotsCount;
    public Dictionary<ChestType, long> unlockSeconds;

    [Space, Header("Race result")]
    // The chest giver of race number i + 1, whatever the place.
    public List<string> firstRacesChestGivers;
    public Dictionary<GameMode, List<PlaceChestGiver>> placeChestGivers;

    private Dictionary<string, ChestGiverData> idChestGiversCache;

    public Dictionary<string, ChestGiverData> idChestGivers
    {
        get
        {
            // Built once on first read from allChestGiverData and keyed by each asset's name.
            // Later edits to the list are not seen, and two givers with the same name make
            // ToDictionary throw.
            if (idChestGiversCache == null)
                idChestGiversCache = allChestGiverData.ToDictionary(giver => giver.name);
            return idChestGiversCache;
        }
    }

    public ChestGiverData GetChestGiverData(string id)
    {
        return idChestGivers[id];
    }

    public Sprite GetChestIcon(ChestType type)
    {
        return chestIcons[type];
    }
}
