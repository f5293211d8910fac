/// <summary>
/// Entity context for sound entities, sized and named from SoundComponentsLookup, with SafeAERC
/// reference counting.
/// </summary>
public sealed class SoundContext : Entitas.Context<SoundEntity> {

    public SoundContext()
        : base(
            SoundComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Sound", SoundComponentsLookup.componentNames, SoundComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new SoundEntity()
        ) {
    }

    /// <summary>
    /// Null when no entity has SoundMusic; GetSingleEntity throws if more than one entity has it.
    /// </summary>
    public SoundEntity soundMusicEntity { get { return GetGroup(SoundMatcher.SoundMusic).GetSingleEntity(); } }

    public bool isSoundMusic {
        get { return soundMusicEntity != null; }
        set {
            var entity = soundMusicEntity;
            // Acts only when the requested state differs: true creates one flagged entity and
            // false destroys the flagged one, so repeating a value changes nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSoundMusic = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
