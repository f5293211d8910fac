using System.Collections.Generic;
using Entitas;

// Puts the selected scroll card into the slot's empty card that waits for it (the use candidate) and saves the slot
// (RemoveCandidate set and cleared, as CardDeleteButtonBehaviour does). Empty tapped on two places leaves two candidates
// (CardEmptyButtonBehaviour leaves the first marked): the card goes into one of them, and neither waits any longer.
public sealed class FillEmptyCardSystem : ReactiveSystem<CardEntity> {
	readonly CardContext cardContext;
	readonly SoundService soundService;
	readonly IGroup<CardEntity> useCandidates;

	public FillEmptyCardSystem(Contexts contexts, Services services) : base(contexts.card) {
		cardContext = contexts.card;
		soundService = services.SoundService;
		useCandidates = contexts.card.GetGroup(CardMatcher.UseCandidate);
	}

	protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
		return context.CreateCollector(CardMatcher.Selected.Added());
	}

	protected override bool Filter(CardEntity entity) {
		return entity.isSelected && entity.hasCard && entity.card.type != CardType.None && !entity.isUnavailable &&
			!entity.hasSlotHandler && !entity.hasShellHandler && !entity.hasUiHandler && EmptyCandidate() != null;
	}

	protected override void Execute(List<CardEntity> entities) {
		foreach (var selected in entities) {
			var emptyCard = EmptyCandidate();
			if (emptyCard == null) {
				return;
			}

			var abilities = emptyCard.slotHandler.handler.slot.slot.abilities;
			var type = selected.card.type;
			if (abilities.Contains(type)) {
				continue;
			}
			abilities.Add(type);

			var data = Data.Cards.GetCardData(type);
			emptyCard.ReplaceCard(type);
			emptyCard.ReplaceLevel(data.Level);
			emptyCard.ReplaceQuantity(data.Quantity, data.LevelQuantity);
			emptyCard.ReplaceEnergy(data.General.energy);
			foreach (var candidate in useCandidates.GetEntities()) {
				candidate.isUseCandidate = false;
			}
			emptyCard.isRemoveCandidate = true;
			emptyCard.isRemoveCandidate = false;

			selected.isSelected = false;
			soundService.PlaySound("ui_screens_hangar_ability_button_use");
		}
	}

	CardEntity EmptyCandidate() {
		foreach (var candidate in useCandidates) {
			if (candidate.hasSlotHandler && candidate.hasCard && candidate.card.type == CardType.None) {
				return candidate;
			}
		}
		return null;
	}
}
