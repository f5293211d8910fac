/*
 * Serializable pairing of a place number with a chest type, shown on one row in the inspector.
 */
using Sirenix.OdinInspector;

[System.Serializable]
public struct PlaceChestGiver {
    [HorizontalGroup("ChestForPlace")]
    public int place;
    [HorizontalGroup("ChestForPlace"), HideLabel]
    public ChestType chestType;
}
