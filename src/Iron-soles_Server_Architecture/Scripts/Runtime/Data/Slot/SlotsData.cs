/*
 * Asset mapping slot types to their sprite data. Odin serializes the dictionary, and looking up an
 * unmapped type returns null.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Slots/Slots Data", fileName = "Slots Data")]
public sealed class SlotsData : SerializedScriptableObject
{
	[SerializeField]
	private Dictionary<SlotType, SlotData> slots;

	public SlotData GetSlotData(SlotType type)
	{
		SlotData data = null;
		return slots.TryGetValue(type, out data) ? data : null;
	}
}
