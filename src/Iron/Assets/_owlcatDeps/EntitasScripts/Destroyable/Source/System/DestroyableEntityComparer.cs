/*
 * Orders destroyable entities by where their exact runtime type sits in a fixed list, and places
 * null entries after all others.
 */
using System;
using System.Collections.Generic;

class DestroyableEntityComparer : IComparer<IDestroyableEntity>
{
	private readonly Type[] typesOrder =
	{
		typeof(CardEntity),

		typeof(AbilityEntity),
		typeof(EmitterEntity),
		typeof(CarEntity),
		typeof(ShellEntity),
		typeof(SlotEntity),
		typeof(CameraEntity),
		typeof(LocationEntity),
		typeof(GameEntity),
		typeof(MetaEntity),
		typeof(ShopEntity),
		typeof(AnalyticsEntity),
		typeof(StatsEntity),
		typeof(LeagueEntity),
		typeof(ProposalEntity),

		typeof(UiEntity)
	};

	public int Compare(IDestroyableEntity e1, IDestroyableEntity e2)
	{
		if (e1 == null && e2 == null) return 0;
		if (e1 == null) return 1;
		if (e2 == null) return -1;
		// IndexOf matches exact types, so an unlisted type gets -1 and sorts first. Example:
		// CardEntity (0) against UiEntity (15) returns -1.
		var rank1 = Array.IndexOf(typesOrder, e1.GetType());
		var rank2 = Array.IndexOf(typesOrder, e2.GetType());
		return rank1.CompareTo(rank2);
	}
}
