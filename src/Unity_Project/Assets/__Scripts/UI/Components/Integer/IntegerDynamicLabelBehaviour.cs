/*
 * Binds a label to one integer entity, which the subclass picks in GetValueEntity, from either the
 * meta or the proposal context. CreateListeners subscribes to that entity's any-actual-integer and
 * new events and shows its current actualInteger at once. DestroyListeners removes both listeners
 * and destroys each UI popup whose IntegerDynamicTarget is the entity. OnNew clears the flag and
 * spawns a pooled vfx under the icon, which goes back to its pool after ValueChangeVfxDuration.
 */
using System.Collections.Generic;
using Entitas;
using TMPro;
using UnityEngine;

// Shows a dynamic integer (coins, stars...): its label follows actualInteger, and each particle that reaches the
// icon (the entity turns New) plays the value change vfx on it.
public abstract class IntegerDynamicLabelBehaviour : MonoBehaviour, IEventListener,
	IMetaAnyActualIntegerListener, IProposalAnyActualIntegerListener, IMetaNewListener, IProposalNewListener {
	/// <summary>
	/// Seconds before the spawned vfx is returned to its pool.
	/// </summary>
	const float ValueChangeVfxDuration = 1f;

	[SerializeField]
	protected TextMeshProUGUI valueLabel;
	[SerializeField]
	protected RectTransform valueIcon;

	protected IIntegerDynamic valueEntity;

	public virtual void CreateListeners(IEntity entity) {
		valueEntity = GetValueEntity();
		if (valueEntity is MetaEntity metaEntity) {
			metaEntity.AddMetaAnyActualIntegerListener(this);
			metaEntity.AddMetaNewListener(this);
		} else if (valueEntity is ProposalEntity proposalEntity) {
			proposalEntity.AddProposalAnyActualIntegerListener(this);
			proposalEntity.AddProposalNewListener(this);
		}
		// The label is set here so it is right before the first change event arrives.
		OnActualInteger(valueEntity, valueEntity.actualInteger.value);
	}

	public virtual void DestroyListeners() {
		if (valueEntity is MetaEntity metaEntity) {
			metaEntity.RemoveMetaAnyActualIntegerListener(this);
			metaEntity.RemoveMetaNewListener(this);
		} else if (valueEntity is ProposalEntity proposalEntity) {
			proposalEntity.RemoveProposalAnyActualIntegerListener(this);
			proposalEntity.RemoveProposalNewListener(this);
		}
		// The value's view goes away with this label: a popup flying to it ends now, the next label starts another.
		foreach (UiEntity popup in new List<UiEntity>(Contexts.sharedInstance.ui.GetEntitiesWithIntegerDynamicTarget(valueEntity))) {
			Services.sharedInstance.ViewService.DestroyView((IDestroyableEntity) popup);
		}
	}

	public void OnAnyActualInteger(MetaEntity entity, int value) {
		// Any-listeners are called for every entity of the context, so only valueEntity may update
		// this label.
		if (entity == valueEntity) {
			OnActualInteger(entity, value);
		}
	}

	public void OnAnyActualInteger(ProposalEntity entity, int value) {
		if (entity == valueEntity) {
			OnActualInteger(entity, value);
		}
	}

	public void OnNew(MetaEntity entity) {
		OnNew((IIntegerDynamic) entity);
	}

	public void OnNew(ProposalEntity entity) {
		OnNew((IIntegerDynamic) entity);
	}

	protected abstract IIntegerDynamic GetValueEntity();

	protected abstract UiVfxType GetValueChangeVfxType();

	/// <summary>
	/// Subclasses may override this; the base writes value.ToString(), so 1250 shows as "1250".
	/// </summary>
	protected virtual void OnActualInteger(IIntegerDynamic entity, int value) {
		valueLabel.text = value.ToString();
	}

	void OnNew(IIntegerDynamic entity) {
		entity.isNew = false;
		GameObject vfx = AssetPaths.CreatePooledGameObject(AssetPaths.ResourcesPath + Data.Assets.uiVfx[GetValueChangeVfxType()], valueIcon);
		Scheduler.Instance.CallMethodWithDelay(vfx, () => ObjectPoolHelper.ReturnToPool(vfx), ValueChangeVfxDuration);
	}
}
