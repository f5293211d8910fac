/*
 * Announces a new pursuit wave with a Wanted announcer labelled with the wave number, plus a
 * medium vibration and a cop voice line.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitAnnouncerWaveSystem : ReactiveSystem<PursuitEntity>
{
    private readonly AnnouncerService announcerService;
    private readonly VibrationService vibrationService;
    private readonly SoundService soundService;

    public PursuitAnnouncerWaveSystem(Contexts contexts, Services services) : base(contexts.pursuit)
    {
        announcerService = services.AnnouncerService;
        vibrationService = services.VibrationService;
        soundService = services.SoundService;
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context)
    {
        // Either component being added triggers, but the filter needs both, so the announcement
        // fires once the second of the two is present.
        return context.CreateCollector(PursuitMatcher.Wave.Added(), PursuitMatcher.WaveNumber.Added());
    }

    protected override bool Filter(PursuitEntity entity)
    {
        return entity.isWave && entity.hasWaveNumber;
    }

    protected override void Execute(List<PursuitEntity> entities)
    {
        // Only the first entity in the batch is used, giving one announcement per frame.
        UiEntity entity = announcerService.CreateAnnouncer(AnnouncerType.Wanted, true, true);
        entity.AddLevel(entities[0].waveNumber.value);
        vibrationService.CreateVibrationEntity(VibrationType.ImpactMedium);
        soundService.PlayVoiceCops(true);
    }
}
