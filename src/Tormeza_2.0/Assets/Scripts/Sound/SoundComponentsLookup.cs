/// <summary>
/// Maps each Sound component to a fixed integer index and holds the name and type tables that go
/// with those indices. Position i in componentNames and componentTypes describes the component
/// whose constant equals i, so all three must stay in step. TotalComponents is the slot count for a
/// Sound entity's component array. Entries are ordered by type name, so inserting a component in
/// the middle shifts every later index.
/// </summary>
public static class SoundComponentsLookup {

    /// <summary>
    /// Indices run from 0 without gaps. AbilityHandler is 0, and componentNames[0] and
    /// componentTypes[0] describe it.
    /// </summary>
    public const int AbilityHandler = 0;
    public const int Asset = 1;
    public const int AssetLoaded = 2;
    /// <summary>
    /// Destroyed is index 3 here. Index values belong to each context's own table, so the same
    /// component name can carry a different number in another lookup.
    /// </summary>
    public const int Destroyed = 3;
    public const int GroupSoundUpdate = 4;
    public const int GroupSoundUpdateListener = 5;
    public const int Handler = 6;
    public const int Parent = 7;
    public const int PoolView = 8;
    public const int Position = 9;
    public const int SoundAbilityHandlerRemovedListener = 10;
    public const int SoundAnyUiHandlerListener = 11;
    public const int SoundCategory = 12;
    public const int SoundChangeVolumeDuration = 13;
    /// <summary>
    /// Sound sits at 14, after SoundChangeVolumeDuration at 13, because the order follows the full
    /// type names: SoundChangeVolumeDurationComponent sorts before SoundComponent.
    /// </summary>
    public const int Sound = 14;
    public const int SoundDelay = 15;
    public const int SoundDelayRemovedListener = 16;
    public const int SoundGroup = 17;
    public const int SoundHandlerRemovedListener = 18;
    public const int SoundLooping = 19;
    public const int SoundLoopingListener = 20;
    public const int SoundLoopingRemovedListener = 21;
    public const int SoundMusic = 22;
    public const int SoundMuted = 23;
    public const int SoundMutedListener = 24;
    public const int SoundMutedRemovedListener = 25;
    public const int SoundParentListener = 26;
    public const int SoundPause = 27;
    public const int SoundPauseListener = 28;
    public const int SoundPauseRemovedListener = 29;
    public const int SoundPitch = 30;
    public const int SoundPitchListener = 31;
    public const int SoundPlay = 32;
    /// <summary>
    /// SoundPlay (32) and SoundPlaying (33) are different components with adjacent indices; mixing
    /// them up selects a different slot.
    /// </summary>
    public const int SoundPlaying = 33;
    public const int SoundPlayListener = 34;
    public const int SoundPositionListener = 35;
    public const int SoundStop = 36;
    public const int SoundStopListener = 37;
    public const int SoundTarget = 38;
    public const int SoundTargetGroup = 39;
    public const int SoundTimeRemainingListener = 40;
    public const int SoundTimeRemainingRemovedListener = 41;
    public const int SoundUiHandlerListener = 42;
    public const int SoundVolumeChanger = 43;
    /// <summary>
    /// SoundVolume is 44, sorting after SoundVolumeChanger at 43 for the same reason Sound follows
    /// SoundChangeVolumeDuration.
    /// </summary>
    public const int SoundVolume = 44;
    public const int SoundVolumeListener = 45;
    public const int TimeRemaining = 46;
    public const int UiHandler = 47;
    public const int View = 48;
    /// <summary>
    /// VoiceCop is the highest index, 49, so the arrays below hold 50 entries.
    /// </summary>
    public const int VoiceCop = 49;

    /// <summary>
    /// One more than the highest index. Adding a component means a new constant, a raised total,
    /// and a new entry at the same position in both arrays below.
    /// </summary>
    public const int TotalComponents = 50;

    /// <summary>
    /// Human-readable names indexed by the constants above. For example, componentNames[14] is
    /// "Sound", matching Sound = 14.
    /// </summary>
    public static readonly string[] componentNames = {
        "AbilityHandler",
        "Asset",
        "AssetLoaded",
        "Destroyed",
        "GroupSoundUpdate",
        "GroupSoundUpdateListener",
        "Handler",
        "Parent",
        "PoolView",
        "Position",
        "SoundAbilityHandlerRemovedListener",
        "SoundAnyUiHandlerListener",
        "SoundCategory",
        "SoundChangeVolumeDuration",
        "Sound",
        "SoundDelay",
        "SoundDelayRemovedListener",
        "SoundGroup",
        "SoundHandlerRemovedListener",
        "SoundLooping",
        "SoundLoopingListener",
        "SoundLoopingRemovedListener",
        "SoundMusic",
        "SoundMuted",
        "SoundMutedListener",
        "SoundMutedRemovedListener",
        "SoundParentListener",
        "SoundPause",
        "SoundPauseListener",
        "SoundPauseRemovedListener",
        "SoundPitch",
        "SoundPitchListener",
        "SoundPlay",
        "SoundPlaying",
        "SoundPlayListener",
        "SoundPositionListener",
        "SoundStop",
        "SoundStopListener",
        "SoundTarget",
        "SoundTargetGroup",
        "SoundTimeRemainingListener",
        "SoundTimeRemainingRemovedListener",
        "SoundUiHandlerListener",
        "SoundVolumeChanger",
        "SoundVolume",
        "SoundVolumeListener",
        "TimeRemaining",
        "UiHandler",
        "View",
        "VoiceCop"
    };

    /// <summary>
    /// Component types in the same order as the names. componentTypes[14] is
    /// typeof(SoundComponent), so a misplaced entry would pair an index with the wrong class.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AbilityHandlerComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(DestroyedComponent),
        typeof(GroupSoundUpdateComponent),
        typeof(GroupSoundUpdateListenerComponent),
        typeof(HandlerComponent),
        typeof(ParentComponent),
        typeof(PoolViewComponent),
        typeof(PositionComponent),
        typeof(SoundAbilityHandlerRemovedListenerComponent),
        typeof(SoundAnyUiHandlerListenerComponent),
        typeof(SoundCategoryComponent),
        typeof(SoundChangeVolumeDurationComponent),
        typeof(SoundComponent),
        typeof(SoundDelayComponent),
        typeof(SoundDelayRemovedListenerComponent),
        typeof(SoundGroupComponent),
        typeof(SoundHandlerRemovedListenerComponent),
        typeof(SoundLoopingComponent),
        typeof(SoundLoopingListenerComponent),
        typeof(SoundLoopingRemovedListenerComponent),
        typeof(SoundMusicComponent),
        typeof(SoundMutedComponent),
        typeof(SoundMutedListenerComponent),
        typeof(SoundMutedRemovedListenerComponent),
        typeof(SoundParentListenerComponent),
        typeof(SoundPauseComponent),
        typeof(SoundPauseListenerComponent),
        typeof(SoundPauseRemovedListenerComponent),
        typeof(SoundPitchComponent),
        typeof(SoundPitchListenerComponent),
        typeof(SoundPlayComponent),
        typeof(SoundPlayingComponent),
        typeof(SoundPlayListenerComponent),
        typeof(SoundPositionListenerComponent),
        typeof(SoundStopComponent),
        typeof(SoundStopListenerComponent),
        typeof(SoundTargetComponent),
        typeof(SoundTargetGroupComponent),
        typeof(SoundTimeRemainingListenerComponent),
        typeof(SoundTimeRemainingRemovedListenerComponent),
        typeof(SoundUiHandlerListenerComponent),
        typeof(SoundVolumeChangerComponent),
        typeof(SoundVolumeComponent),
        typeof(SoundVolumeListenerComponent),
        typeof(TimeRemainingComponent),
        typeof(UiHandlerComponent),
        typeof(ViewComponent),
        typeof(VoiceCopComponent)
    };
}
