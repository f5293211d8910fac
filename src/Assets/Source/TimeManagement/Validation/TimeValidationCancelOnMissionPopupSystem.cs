/*
 * Cancels mission time-validation requests whenever a DailyMissions popup component is added or
 * replaced on a UI entity. It shares its requester set and its clearing loop with the
 * destroyed-popup system. Together the two systems clear mission requests both when the popup is
 * shown and when it is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TimeValidationCancelOnMissionPopupSystem : ReactiveSystem<UiEntity>
{
	private readonly MultiContextGroup<ITimeValidationRequester> validationRequesters;

	private readonly List<ITimeValidationRequester> requestersBuffer;

	public TimeValidationCancelOnMissionPopupSystem(Contexts contexts, Services services) : base(contexts.ui)
	{
		validationRequesters = new MultiContextGroup<ITimeValidationRequester>();
		MultiContextGroup<ITimeValidationRequester> multiContextGroup = validationRequesters;
		IGroup<MissionEntity> GetGroup = contexts.mission.GetGroup(MissionMatcher.TimeValidationRequested);
		multiContextGroup.Add(GetGroup);
		requestersBuffer = new List<ITimeValidationRequester>();
	}

	protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
	{
		// Fires on any Popup add or replace; the filter narrows this to the DailyMissions type.
		return context.CreateCollector(UiMatcher.Popup);
	}

	protected override bool Filter(UiEntity entity)
	{
		return entity.hasPopup && entity.popup.type == PopupType.DailyMissions;
	}

	protected override void Execute(List<UiEntity> entities)
	{
		// Flags are cleared through a buffer because each cleared entity leaves the mission group
		// during the loop.
		foreach (ITimeValidationRequester item in validationRequesters.GetEntities(requestersBuffer))
		{
			((ITimeValidationRequestedEntity)item).isTimeValidationRequested = false;
		}
	}
}
