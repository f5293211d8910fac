/*
 * Keeps the player's chest list in prefs as Odin binary data stored in a string, and mirrors each
 * saved state onto the matching hangar chest entities. Every change reads a fresh list through
 * SavedChests, edits it, and writes it back through Save. Save also rebalances the Locked and
 * TapToUnlock states before pushing them to the entities. GetIdChestGiverRaceResult picks a giver
 * for a race result and AddChestToPlayer stores a chest in the lowest free slot. StartUnlockChest
 * and OpenChest move a chest through its states, and RemoveChest drops it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Entitas;
using Sirenix.Serialization;

// The hangar chest slots. A saved chest's seconds are its unlock duration until it starts unlocking,
// then the server timestamp at which it opens.
public sealed class ChestsService : Service
{
	/// <summary>
	/// Prefs key under which the whole serialized chest list is stored.
	/// </summary>
	private const string SavedChestsKey = "saved_chests";

	private readonly PrefsService prefsService;

	/// <summary>
	/// Chest entities with an OpeningChest and a hangar state, excluding those marked
	/// StartOpenChest or Destroyed. Save updates only these.
	/// </summary>
	private readonly IGroup<MetaEntity> hangarChests;

	/// <summary>
	/// Sorts the list every time SavedChests is read.
	/// </summary>
	private readonly ChestSerializedSlotComparer slotComparer;

	public ChestsService(Contexts contexts, PrefsService prefsService, AdsService adsService, ITimeService timeService, AnalyticsService analyticsService)
		: base(contexts)
	{
		this.prefsService = prefsService;
		hangarChests = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.ChestHangarState)
			.NoneOf(MetaMatcher.StartOpenChest, MetaMatcher.Destroyed));
		slotComparer = new ChestSerializedSlotComparer();
	}

	/// <summary>
	/// Each read deserializes a new list, so edits to it persist only when the list goes back
	/// through Save. A missing or empty stored string yields an empty list. The setter is private,
	/// so Save is the only writer.
	/// </summary>
	public List<ChestSerialized> SavedChests
	{
		get
		{
			string json = prefsService.GetString(SavedChestsKey, string.Empty);
			List<ChestSerialized> chests = string.IsNullOrEmpty(json)
				? new List<ChestSerialized>()
				: SerializationUtility.DeserializeValue<List<ChestSerialized>>(Encoding.Default.GetBytes(json), DataFormat.Binary);
			chests.Sort(slotComparer);
			return chests;
		}
		private set
		{
			prefsService.SetString(SavedChestsKey, Encoding.Default.GetString(SerializationUtility.SerializeValue(value, DataFormat.Binary)));
		}
	}

	public void AddChestToPlayer(string chestGiverId, bool isChestBoostPopupForced)
	{
		// Works on a fresh copy, so nothing changes unless Save runs.
		List<ChestSerialized> chests = SavedChests;
		int slotIdx = GetFreeSlotIdx(chests);
		// With every slot taken the chest is dropped silently and nothing is saved.
		if (slotIdx < 0)
		{
			return;
		}
		// The stored type depends on the league at the moment the chest is added.
		ChestType chestType = Data.Chests.GetChestGiverData(chestGiverId).ChestTypeByCurrentLeague;
		// A new Guid string is the id that other lookups match against openingChest.id.ToString().
		// The seconds start as the unlock duration for the chest type. TapToUnlock may still
		// become Locked in Save if another chest is already unlocking.
		chests.Add(new ChestSerialized
		{
			idString = Guid.NewGuid().ToString(),
			chestType = chestType,
			slotIdx = slotIdx,
			seconds = Data.Chests.unlockSeconds[chestType],
			idChestGiver = chestGiverId,
			isChestBoostPopupForced = isChestBoostPopupForced,
			state = ChestSerialized.State.TapToUnlock
		});
		Save(chests);
	}

	// Null when the race gives no chest or the chest would need a slot and none is free.
	public string GetIdChestGiverRaceResult(int raceCount, int place, GameMode mode)
	{
		ChestsData data = Data.Chests;
		string chestGiverId;
		// The first races use fixed givers by race count: raceCount 1 reads index 0. A count of 0
		// or below, or one past the list's length, falls back to the place-based givers.
		if (raceCount > 0 && raceCount <= data.firstRacesChestGivers.Count)
		{
			chestGiverId = data.firstRacesChestGivers[raceCount - 1];
		}
		else
		{
			List<PlaceChestGiver> placeChestGivers;
			if (!data.placeChestGivers.TryGetValue(mode, out placeChestGivers))
			{
				return null;
			}
			// Takes the first entry for this place; a place with no entry gives no chest.
			int index = placeChestGivers.FindIndex(p => p.place == place);
			if (index < 0)
			{
				return null;
			}
			ChestType chestType = placeChestGivers[index].chestType;
			// The first giver whose chest type for the current league matches is used, and its
			// asset name serves as the id.
			ChestGiverData chestGiver = data.allChestGiverData.Find(g => g.ChestTypeByCurrentLeague == chestType);
			if (chestGiver == null)
			{
				return null;
			}
			chestGiverId = chestGiver.name;
		}
		// Advertisement chests take no slot, so they are returned even when all slots are full.
		// Any other chest is returned only if GetFreeSlotIdx finds a slot.
		bool needsSlot = data.GetChestGiverData(chestGiverId).ChestTypeByCurrentLeague != ChestType.Advertisement;
		return needsSlot && GetFreeSlotIdx(SavedChests) < 0 ? null : chestGiverId;
	}

	public void RemoveChest(Guid id)
	{
		List<ChestSerialized> chests = SavedChests;
		// Removes every entry with this id. Saving afterwards matters: removing the unlocking
		// chest lets Save turn the Locked chests back into TapToUnlock.
		chests.RemoveAll(c => c.idString == id.ToString());
		Save(chests);
	}

	/// <summary>
	/// The chest must be in the saved list and still hold its duration. The entity gets the
	/// duration first, then the saved value becomes the end timestamp. Example: 3600 seconds at
	/// timestamp 1000000 gives the entity 3600 and stores 1003600. Reversing the two steps would
	/// hand the entity the timestamp.
	/// </summary>
	public void StartUnlockChest(MetaEntity chest, long serverTimestamp)
	{
		List<ChestSerialized> chests = SavedChests;
		ChestSerialized saved = chests.Find(c => c.idString == chest.openingChest.id.ToString());
		chest.ReplaceTimeRemaining(saved.seconds);
		saved.seconds += serverTimestamp;
		saved.state = ChestSerialized.State.TimeRemaining;
		Save(chests);
	}

	/// <summary>
	/// The chest must be in the saved list. Leaving TimeRemaining lets Save release the Locked
	/// chests when no other chest is unlocking.
	/// </summary>
	public void OpenChest(MetaEntity chest)
	{
		List<ChestSerialized> chests = SavedChests;
		chests.Find(c => c.idString == chest.openingChest.id.ToString()).state = ChestSerialized.State.Open;
		Save(chests);
	}

	/// <summary>
	/// Returns the lowest index in 0 to slotsCount minus 1 that no chest claims. Example: three
	/// slots with chests in 0 and 2 give 1. All slots taken, or a count of 0, give -1.
	/// </summary>
	private int GetFreeSlotIdx(List<ChestSerialized> chests)
	{
		for (int i = 0; i < Data.Chests.slotsCount; i++)
		{
			if (!chests.Exists(c => c.slotIdx == i))
			{
				return i;
			}
		}
		return -1;
	}

	// Only one chest unlocks at a time: the others wait Locked until it is open or gone.
	private void Save(List<ChestSerialized> chests)
	{
		// One check covers the whole pass. Example: A TimeRemaining, B TapToUnlock and C Locked
		// leave B Locked. With A Open instead, C becomes TapToUnlock.
		bool isUnlocking = chests.Exists(c => c.state == ChestSerialized.State.TimeRemaining);
		foreach (ChestSerialized chest in chests)
		{
			if (chest.state == ChestSerialized.State.TapToUnlock && isUnlocking)
			{
				chest.state = ChestSerialized.State.Locked;
			}
			else if (chest.state == ChestSerialized.State.Locked && !isUnlocking)
			{
				chest.state = ChestSerialized.State.TapToUnlock;
			}
		}
		// Persists the adjusted states before the entities are updated from the same list.
		SavedChests = chests;

		// GetEntities gives an array to loop over. Entities without a saved entry are skipped, and
		// only differing states are replaced, so unchanged chests raise no component change.
		foreach (MetaEntity entity in hangarChests.GetEntities())
		{
			ChestSerialized chest = chests.Find(c => c.idString == entity.openingChest.id.ToString());
			if (chest != null && chest.state != entity.chestHangarState.state)
			{
				entity.ReplaceChestHangarState(chest.state);
			}
		}
	}
}
