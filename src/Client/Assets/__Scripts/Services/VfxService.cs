using Entitas;
using UnityEngine;

// UI vfx entities: shines of the hangar chests and of reward cards. VfxChestBehaviour / VfxCardBehaviour put each
// under its chest's or card's vfx root when its type is set.
public sealed class VfxService : Service {
	readonly IGroup<UiEntity> chestVfxs;

	public VfxService(Contexts contexts) : base(contexts) {
		chestVfxs = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.UiVfx, UiMatcher.ChestHandler, UiMatcher.VfxChestType));
	}

	// Stops new particles; VfxEmissionDef gives the emission back.
	public static void SetZeroEmission(ParticleSystem[] systems) {
		foreach (ParticleSystem system in systems) {
			var emission = system.emission;
			emission.rateOverTimeMultiplier = 0;
			for (int i = 0; i < emission.burstCount; i++) {
				var burst = emission.GetBurst(i);
				burst.count = 0;
				emission.SetBurst(i, burst);
			}
		}
	}

	// The chest's vfx prefab is the chest's prefab path with the vfx type as suffix, e.g. "<chest>_ShineIdle".
	public void CreateVfxChest(ChestType chestType, VfxChestType type, MetaEntity chest, bool isPoolView) {
		if (GetVfxChest(type, chest) != null) {
			return;
		}
		UiEntity vfx = contexts.ui.CreateEntity();
		vfx.isUiVfx = true;
		vfx.isPoolView = isPoolView;
		vfx.AddChestHandler(chest);
		vfx.AddAsset($"{Data.Assets.chests[chestType]}_{type}");
		vfx.AddVfxChestType(type);
	}

	public void DestroyVfxChest(VfxChestType type, MetaEntity chest) {
		UiEntity vfx = GetVfxChest(type, chest);
		if (vfx != null) {
			vfx.isDestroyed = true;
		}
	}

	// A shine for a reward card, by the reward's kind and rarity; with a delay its asset waits in UiVfxAssetDelay.
	public UiEntity CreateVfxChestCard(VfxCardType type, CardEntity card, bool isPoolView, float delay) {
		RewardEntityType rewardType = RewardEntityType.Money;
		RarityType rarity = RarityType.Common;
		BaseRewardCardResult reward = card.rewardCardResult.value;
		if (reward is AbilityRewardCardResult ability) {
			rewardType = RewardEntityType.AbilityCard;
			rarity = Data.Cards.GetCardData(ability.abilityType).cardRarityType;
		} else if (reward is ShellRewardCardResult shell) {
			rewardType = RewardEntityType.Shell;
			rarity = shell.shell.rarityType;
		}
		AssetPaths.VfxChestCardPath paths = Data.Assets.chestCardsVfx[rewardType];
		string path = type == VfxCardType.ShineRare ? paths.shinesRare[rarity] : paths.shinesIdle[rarity];

		UiEntity vfx = contexts.ui.CreateEntity();
		vfx.isUiVfx = true;
		vfx.isPoolView = isPoolView;
		vfx.AddCardHandler(card);
		if (delay > 0) {
			vfx.AddUiVfxAssetDelay(path);
			vfx.AddTimeRemaining(delay);
		} else {
			vfx.AddAsset(path);
		}
		vfx.AddVfxCardType(type);
		return vfx;
	}

	UiEntity GetVfxChest(VfxChestType type, MetaEntity chest) {
		foreach (UiEntity vfx in chestVfxs) {
			if (vfx.chestHandler.value == chest && vfx.vfxChestType.value == type && !vfx.isDestroyed) {
				return vfx;
			}
		}
		return null;
	}
}
