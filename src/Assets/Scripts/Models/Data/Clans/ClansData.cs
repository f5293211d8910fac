using Sirenix.OdinInspector;
using UnityEngine;

// Clans are not built yet: the League's Clans link only unlocks their button (Data.Clans holds nothing).
[CreateAssetMenu(menuName = "Data/Clans/Clans Data", fileName = "Clans Data")]
public sealed class ClansData : SerializedScriptableObject {
}
