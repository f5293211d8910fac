/*
 * Clears pending time-validation requests when the game state changes to anything other than the
 * main hangar. A collector on the game context picks up GameState adds and replacements, and the
 * filter drops entities whose state is HangarMain. Execute then clears the TimeValidationRequested
 * flag on every chest being opened in the meta context and every proposal, both gathered in one
 * merged group.
 */
using System.Collections.Generic;
using Entitas;

public class TimeValidationCancelHangarMainSystem : ReactiveSystem<GameEntity>
{
	/// <summary>
	/// Merges groups from the meta and proposal contexts so one loop can reach requesters of both
	/// entity types.
	/// </summary>
	private readonly MultiContextGroup<ITimeValidationRequester> validationRequesters;

	private readonly List<ITimeValidationRequester> requestersBuffer;

	public TimeValidationCancelHangarMainSystem(Contexts contexts, Services services) : base(contexts.game)
	{
		validationRequesters = new MultiContextGroup<ITimeValidationRequester>();
		MultiContextGroup<ITimeValidationRequester> multiContextGroup = validationRequesters;
		// Only chests that are opening with a request pending, not yet at StartOpenChest and not
		// destroyed, are cancelled.
		IGroup<MetaEntity> GetGroup = contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.TimeValidationRequested).NoneOf(MetaMatcher.StartOpenChest, MetaMatcher.Destroyed));
		multiContextGroup.Add(GetGroup);
		MultiContextGroup<ITimeValidationRequester> multiContextGroup2 = validationRequesters;
		IGroup<ProposalEntity> GetGroup2 = contexts.proposal.GetGroup(ProposalMatcher.AllOf(ProposalMatcher.Proposal, ProposalMatcher.TimeValidationRequested));
		multiContextGroup2.Add(GetGroup2);
		requestersBuffer = new List<ITimeValidationRequester>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
	{
		return context.CreateCollector(GameMatcher.GameState);
	}

	protected override bool Filter(GameEntity entity)
	{
		// The has-check is repeated because a collected entity can lose GameState before Execute
		// runs.
		return entity.hasGameState && entity.gameState.state != GameState.HangarMain;
	}

	protected override void Execute(List<GameEntity> entities)
	{
		// Clearing the flag drops each entity out of its group, so the loop walks the filled
		// buffer rather than the live groups. The cast assumes every requester also implements
		// ITimeValidationRequestedEntity.
		foreach (ITimeValidationRequester item in validationRequesters.GetEntities(requestersBuffer))
		{
			((ITimeValidationRequestedEntity)item).isTimeValidationRequested = false;
		}
	}
}
