/*
 * Tunes the animated counters for coins, gems, rank, gears and pursuit stars, treating an
 * IIntegerDynamic entity's integer minus actualInteger as the pending change. From that entity it
 * picks the particle prefab and sound, the number of particles to fly on an increase, and how long
 * a decrease takes. Each method maps the entity's flags to a Type, then reads that type's Info
 * from infos. MetaEntity covers the currencies and rank, and ProposalEntity covers only pursuit
 * stars.
 */
using System;
using Entitas;
using UnityEngine;
using Sirenix.OdinInspector;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "Integer Dynamic Data", menuName = "Data/IntegerDynamic/Integer Dynamic Data")]
public class IntegerDynamicData : SerializedScriptableObject
{
	[SerializeField, MinValue(0)] public float otherValuesDelay;

	/// <summary>
	/// Reads use the dictionary indexer, so a Type missing from the asset throws
	/// KeyNotFoundException as soon as an entity of that kind is animated.
	/// </summary>
	[Space,SerializeField, Required] private Dictionary<Type, Info> infos;

	/// <summary>
	/// Sound keys are literal strings and are not read from infos. An entity that matches none of
	/// the branches gets null.
	/// </summary>
	public string GetParticleSoundPath(IIntegerDynamic entity)
	{
		string sound = null;

		if (entity is MetaEntity)
		{
			var meta = (MetaEntity) entity;

			if (meta.isCoins)
			{
				sound = "ui_screens_hangar_coins_adding";
			}
			else if (meta.isGems)
			{
				sound = "ui_screens_hangar_gems_adding";
			}
			else if (meta.isRank)
			{
				sound = "ui_screens_hangar_cups_adding";
			}
			else if (meta.isGears)
			{
				sound = "ui_screens_hangar_gems_adding";
			}
		}
		else if (entity is ProposalEntity)
		{
			var proposal = (ProposalEntity) entity;
			if (proposal.isPursuitStars)
			{
				sound = "ui_screens_hangar_chest_stars_adding";
			}
		}

		return sound;
	}

	/// <summary>
	/// A MetaEntity with none of the four flags, or a ProposalEntity without isPursuitStars, gets a
	/// null path.
	/// </summary>
	public string GetParticlePrefabPath(IIntegerDynamic entity)
	{
		string path = null;

		if (entity is MetaEntity)
		{
			var meta = (MetaEntity)entity;
			
			if (meta.isCoins)
			{
				path = infos[Type.Coin].particlePath;
			}
			else if (meta.isGems)
			{
				path = infos[Type.Gem].particlePath;				
			}
			else if (meta.isRank)
			{
				path = infos[Type.Rank].particlePath;
			}
			else if (meta.isGears)
			{
				path = infos[Type.Gear].particlePath;
			}
		}
		else if (entity is ProposalEntity)
		{
			var proposal = (ProposalEntity)entity;
			if (proposal.isPursuitStars)
			{
				path = infos[Type.PursuitStar].particlePath;
			}
		}

		return path;
	}

	public int GetParticlesCount(IIntegerDynamic entity)
	{
		// Positive while the counter still has to grow, and the particle count scales with this
		// gap.
		int delta = entity.integer.value - entity.actualInteger.value;
		int count = 0;

		if (entity is MetaEntity)
		{
			var meta = (MetaEntity)entity;

			// Defaults to Coin, so a MetaEntity with none of the four flags is tuned like coins.
			Type type = Type.Coin;

			if (meta.isCoins)
			{
				type = Type.Coin;
			}
			else if (meta.isGems)
			{
				type = Type.Gem;
			}
			else if (meta.isRank)
			{
				type = Type.Rank;
			}
			else if (meta.isGears)
			{
				type = Type.Gear;
			}
			
			Info info = infos[type];

			// Rank gets one particle per point while the gap is at most loIncreaseStars, and a
			// negative gap clamps to zero.
			if (delta <= info.loIncreaseStars && type == Type.Rank)
			{
				count = Mathf.Clamp(delta, 0, Int32.MaxValue);
			}
			else
			{
				// Other cases map the gap linearly between the two delta bounds onto the star
				// range, then truncate. For example, bounds 10 and 110 with stars 5 and 20 and a
				// gap of 60 give t 0.5 and 12.5, so 12 particles. A gap at or below
				// loIncreaseDelta still yields loIncreaseStars, not zero.
				count = (int) Mathf.Lerp(info.loIncreaseStars, info.hiIncreaseStars,
					Mathf.Clamp01((float) (delta - info.loIncreaseDelta) /
								  (info.hiIncreaseDelta - info.loIncreaseDelta)));
			}
		}
		else if (entity is ProposalEntity)
		{
			var proposal = (ProposalEntity)entity;
			if (proposal.isPursuitStars)
			{
				// Pursuit stars skip the Info tuning and fly one particle per point gained.
				count = Mathf.Clamp(delta, 0, Int32.MaxValue);
			}
		}

		return count;
	}

	public float GetDecreaseDuration(IIntegerDynamic entity)
	{
		// The sign is reversed from GetParticlesCount: this is the amount the shown value must
		// drop.
		int delta = entity.actualInteger.value - entity.integer.value;
		float duration = 0;

		if (entity is MetaEntity)
		{
			var meta = (MetaEntity)entity;

			Type type = Type.Coin;

			if (meta.isCoins)
			{
				type = Type.Coin;
			}
			else if (meta.isGems)
			{
				type = Type.Gem;
			}
			else if (meta.isRank)
			{
				type = Type.Rank;
			}
			else if (meta.isGears)
			{
				type = Type.Gear;
			}

			Info info = infos[type];

			// Uses the same linear mapping, in seconds. For example, bounds 0 and 100 with times
			// 0.5 and 2 and a drop of 50 give 1.25.
			duration = Mathf.Lerp(info.loDecreaseTime, info.hiDecreaseTime, Mathf.Clamp01((delta - info.loDecreaseDelta) / (info.hiDecreaseDelta - (float)info.loDecreaseDelta)));
		}
		else if (entity is ProposalEntity)
		{
			var proposal = (ProposalEntity)entity;
			if (proposal.isPursuitStars)
			{
				// Pursuit stars decrease instantly.
				duration = 0;
			}
		}

		return duration;
	}

	/// <summary>
	/// Holds the tuning for one counter type. particlePath is a prefab path relative to
	/// Assets/Resources, checked by the Odin FilePath drawer.
	/// </summary>
	[InlineProperty]
	private class Info
	{
		[FilePath(RequireExistingPath = true, Extensions = "prefab", ParentFolder = "Assets/Resources"), Required]  public string particlePath;

		[Space, MinValue(0)] public int loIncreaseDelta;
		[MinValue(0)] public int hiIncreaseDelta;
		[MinValue(0)] public int loIncreaseStars;
		[MinValue(0)] public int hiIncreaseStars;
		
		[Space, MinValue(0)] public float loDecreaseDelta;
		[MinValue(0)] public float hiDecreaseDelta;
		[MinValue(0)] public float loDecreaseTime;
		[MinValue(0)] public float hiDecreaseTime;
	}

	private enum Type
	{
		Coin,
		Gem,
		Rank,
		PursuitStar,
		Gear
	}
}
