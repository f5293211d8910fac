/*
 * Mirrors four user settings between meta entities and storage. Initialize creates one meta entity
 * per setting and tags each with its SettingsType. Sounds, music and notification are read from
 * PrefsService with a default of true. Vibration is read from VibrationService. After that,
 * whenever any of these components is added or replaced, Execute writes the new isSelected value
 * back to the store it came from. Because the Add calls in Initialize match the trigger, the first
 * Execute writes the loaded values straight back unchanged.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class SettingsPersistSystem : ReactiveSystem<MetaEntity>, IInitializeSystem
{
    /// <summary>
    /// These keys are what PrefsService stores the choices under, so renaming one means earlier
    /// saved choices are no longer found under it.
    /// </summary>
    private const string KSounds = "K_SOUNDS";
    private const string KMusic = "K_MUSIC";
    private const string KNotification = "K_NOTIFICATION";

    private readonly MetaContext metaContext;
    private readonly PrefsService prefsService;
    private readonly VibrationService vibrationService;
    
    public SettingsPersistSystem(Contexts contexts, Services services) : base(contexts.meta)
    {
        metaContext = contexts.meta;
        prefsService = services.PrefsService;
        vibrationService = services.VibrationService;
    }

    public void Initialize()
    {
        MetaEntity sounds = metaContext.CreateEntity();
        sounds.AddSounds(prefsService.GetBool(KSounds, true));
        sounds.AddSettingsType(SettingsType.Sounds);

        MetaEntity music = metaContext.CreateEntity();
        music.AddMusic(prefsService.GetBool(KMusic, true));
        music.AddSettingsType(SettingsType.Music);

        MetaEntity vibration = metaContext.CreateEntity();
        // Vibration has no prefs key here: its state is both read from and written to
        // VibrationService.
        vibration.AddVibration(vibrationService.IsEnabled);
        vibration.AddSettingsType(SettingsType.Vibration);

        MetaEntity notification = metaContext.CreateEntity();
        notification.AddNotification(prefsService.GetBool(KNotification, true));
        notification.AddSettingsType(SettingsType.Notification);
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        return context.CreateCollector(MetaMatcher.Sounds.Added(),
            MetaMatcher.Music.Added(),
            MetaMatcher.Vibration.Added(),
            MetaMatcher.Notification.Added()
        );
    }
    
    protected override bool Filter(MetaEntity entity)
    {
        // This is rechecked at Execute time, so an entity whose setting component was removed
        // after being collected is dropped.
        return entity.hasSounds || entity.hasMusic || entity.hasVibration || entity.hasNotification;
    }
    
    protected override void Execute(List<MetaEntity> entities)
    {
        // An entity carrying several setting components has each of them written, and every key is
        // independent, so the order of writes does not matter.
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            if (entities[i].hasSounds)
            {
                prefsService.SetBool(KSounds, entities[i].sounds.isSelected);
            }

            if (entities[i].hasMusic)
            {
                prefsService.SetBool(KMusic, entities[i].music.isSelected);
            }

            if (entities[i].hasVibration)
            {
                vibrationService.IsEnabled = entities[i].vibration.isSelected;
            }

            if (entities[i].hasNotification)
            {
                prefsService.SetBool(KNotification, entities[i].notification.isSelected);
            }
        }
    }
}
