/*
 * Creates and replaces on-screen announcer entities in the UI context while enforcing a shared
 * block window. CreateAnnouncer refuses during the race result screen, and while the block is
 * active unless told to ignore it. Otherwise it usually retires the current announcers, spawns the
 * new one with its asset, and restarts the block timer from the configured block time. Announcers
 * are retired by giving them a zero TimeRemaining rather than by destroying them directly.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnnouncerService : Service
{
	readonly GameContext gameContext;
	readonly UiContext uiContext;
	readonly IGroup<UiEntity> announcers;
	readonly IGroup<UiEntity> hitAnnouncers;
	readonly List<UiEntity> announcersBuffer;
	
	public AnnouncerService(Contexts contexts)
		: base(contexts)
	{
		gameContext = contexts.game;
		uiContext = contexts.ui;
		// Excluding TimeRemaining keeps announcers that are already on their way out from being
		// retired a second time.
		announcers = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Announcer).NoneOf(UiMatcher.TimeRemaining));
		hitAnnouncers = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Announcer, UiMatcher.Card));
		announcersBuffer = new List<UiEntity>();
	}
	
	public bool IsRaceResult => gameContext.gameState.state == GameState.Result;

	public UiEntity GetAbilityAnnouncer(CardType abilityType)
	{
		foreach(var entity in hitAnnouncers)
		{
			if(entity.card.type == abilityType)
			{
				return entity;
			}
		}

		return null;
	}

	public UiEntity CreateAnnouncer(AnnouncerType type, bool isIgnoreBlock, bool isDestroyExistAnnouncers = true)
	{
		if(IsRaceResult) return null;

		if(!isIgnoreBlock && uiContext.isAnnouncersBlock)
			return null;
		
		if(isDestroyExistAnnouncers) DestroyAllExistAnnouncers();
		
		var announcerEntity = contexts.ui.CreateEntity();
		announcerEntity.AddAnnouncer(type);
		announcerEntity.AddAsset(GetAssetPath(type));
		uiContext.isAnnouncersBlock = true;
		uiContext.announcersBlockEntity.ReplaceTimeRemaining(Data.Announcers.blockTime);

		return announcerEntity;
	}
	
	/// <summary>
	/// Unlike CreateAnnouncer, this skips the result-screen and block checks, sets no asset and
	/// leaves the block timer alone; it attaches only a delay.
	/// </summary>
	public void CreateDelayedAnnouncer(AnnouncerType type, float delay)
	{
		DestroyAllExistAnnouncers();
		var announcerEntity = contexts.ui.CreateEntity();
		announcerEntity.AddAnnouncer(type);
		announcerEntity.AddDelayTime(delay);
	}

	/// <summary>
	/// Places 1 to 4 map to their place announcer; any other number, such as 0 or 5, gives None,
	/// which GetAssetPath sends to the default asset.
	/// </summary>
	public AnnouncerType GetAnnouncerByRacePlace(int place)
	{
		var announcerType = AnnouncerType.None;
		switch(place)
		{
			case 1:
				announcerType = AnnouncerType.FirstPlace;
				break;
			case 2:
				announcerType = AnnouncerType.SecondPlace;
				break;
			case 3:
				announcerType = AnnouncerType.ThirdPlace;
				break;
			case 4:
				announcerType = AnnouncerType.FourthPlace;
				break;
		}
		return announcerType;
	}

	public string GetAssetPath(AnnouncerType announcerType)
	{
		switch(announcerType)
		{
			case AnnouncerType.FirstPlace:
			case AnnouncerType.SecondPlace:
			case AnnouncerType.ThirdPlace:
			case AnnouncerType.FourthPlace:
				return Data.Assets.announcerPlacePath;
			
			case AnnouncerType.Victory:
				return Data.Assets.announcerVictoryPath;
			
			case AnnouncerType.Defeat:
				return Data.Assets.announcerDefeatPath;
			
			case AnnouncerType.Wanted:
				return Data.Assets.announcerWantedPath;
			
			default:
				return Data.Assets.announcerDefaultPath;
		}
	}

	void DestroyAllExistAnnouncers()
	{
		// Filling the buffer first matters because adding TimeRemaining removes each entity from
		// the group during the loop.
		announcers.GetEntities(announcersBuffer);
		for(int j = 0; j < announcersBuffer.Count; j++)
		{
			announcersBuffer[j].AddTimeRemaining(0);
		}
	}
}
