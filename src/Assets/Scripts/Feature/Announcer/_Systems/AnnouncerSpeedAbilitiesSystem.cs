/*
 * Shows a FullSpeed announcer when a speed effect starts on a player's motion entity that came
 * from a card not in the excluded list.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class AnnouncerSpeedAbilitiesSystem : ReactiveSystem<MotionEntity>
{
    private readonly AnnouncerService announcerService;
    /// <summary>
    /// Card types whose speed effects never produce the announcer.
    /// </summary>
    private readonly CardType[] slowDownAbilitiesFilter;

    public AnnouncerSpeedAbilitiesSystem(Contexts contexts, Services services) : base(contexts.motion)
    {
        announcerService = services.AnnouncerService;
        slowDownAbilitiesFilter = new[] {CardType.Slowdown, CardType.HealingShield, CardType.Regeneration, CardType.Slowdown};
    }

    protected override ICollector<MotionEntity> GetTrigger(IContext<MotionEntity> context)
    {
        return context.CreateCollector(MotionMatcher.SpeedEffector.Added());
    }

    protected override bool Filter(MotionEntity entity)
    {
        // Requires handler and card so the player check in Execute can read them.
        return entity.hasSpeedEffector && entity.hasHandler && entity.hasCard && !System.Array.Exists(slowDownAbilitiesFilter, x => x == entity.card.type);
    }

    protected override void Execute(List<MotionEntity> entities)
    {
        for (int i = 0; i < entities.Count; i++)
        {
            MotionEntity motion_entity = entities[i];
            if (!motion_entity.handler.value.isPlayer)
            {
                continue;
            }

            // One announcer is created per matching entity, so two player speed effects in the
            // same batch create two.
            announcerService.CreateAnnouncer(AnnouncerType.FullSpeed, false, true);
        }
    }
}
