/// <summary>
/// Builds the matchers that select sound entities for groups, collectors and filters. AllOf and
/// AnyOf pass straight to Entitas' Matcher&lt;SoundEntity&gt;. Each named property makes a
/// one-component AllOf matcher on first read, gives it the context's component names and keeps it
/// in a static field, so later reads return that same instance. All indices come from
/// SoundComponentsLookup, so these matchers fit only the Sound context.
/// </summary>
public sealed class SoundMatcher {

    /// <summary>
    /// Takes raw SoundComponentsLookup indices, and an entity matches only if it holds every listed
    /// component. For example, the indices of Sound and SoundPlaying match an entity holding both
    /// and miss one holding just Sound.
    /// </summary>
    public static Entitas.IAllOfMatcher<SoundEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<SoundEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers, so AllOf(SoundMatcher.Sound,
    /// SoundMatcher.SoundLooping) selects only entities carrying both. The matchers passed should
    /// come from this class, whose indices are the Sound lookup's.
    /// </summary>
    public static Entitas.IAllOfMatcher<SoundEntity> AllOf(params Entitas.IMatcher<SoundEntity>[] matchers) {
        return Entitas.Matcher<SoundEntity>.AllOf(matchers);
    }

    /// <summary>
    /// An entity matches when it holds at least one of the listed indices; an entity holding none
    /// of them is left out.
    /// </summary>
    public static Entitas.IAnyOfMatcher<SoundEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<SoundEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf: AnyOf(SoundMatcher.SoundPause, SoundMatcher.SoundStop) takes entities
    /// holding either component or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<SoundEntity> AnyOf(params Entitas.IMatcher<SoundEntity>[] matchers) {
        return Entitas.Matcher<SoundEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Cache for the AbilityHandler matcher; it is null until the property's first read, then kept
    /// and never cleared by this class.
    /// </summary>
    static Entitas.IMatcher<SoundEntity> _matcherAbilityHandler;

    /// <summary>
    /// AbilityHandler also exists in the Ability context, as RocketTrailDetachSystem's flame group
    /// shows. This matcher carries the Sound index, though, and fits only sound entities.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> AbilityHandler {
        get {
            // The null check makes the first read build the matcher and lets every later read go
            // straight to the return.
            if (_matcherAbilityHandler == null) {
                // The cast to the concrete Matcher<SoundEntity> gives access to its componentNames
                // field.
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.AbilityHandler);
                // With names attached, the matcher prints component names instead of bare indices,
                // as in its ToString output.
                matcher.componentNames = SoundComponentsLookup.componentNames;
                // Storing it here ends the first read's work; from then on the property returns
                // this same instance.
                _matcherAbilityHandler = matcher;
            }

            return _matcherAbilityHandler;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherAsset;

    /// <summary>
    /// Shell and flame entities in other contexts get an Asset in the code shown; this matcher
    /// selects sound entities holding the Sound context's own Asset component.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.Asset);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherAssetLoaded;

    /// <summary>
    /// AssetLoaded and Asset are separate indices, so an entity holding only Asset does not match
    /// here.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.AssetLoaded);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherDestroyed;

    /// <summary>
    /// Fits inside a NoneOf clause to keep destroyed sound entities out of a group, as
    /// RocketLaunchSystem does with its Ability context's Destroyed.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.Destroyed);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherGroupSoundUpdate;

    /// <summary>
    /// GroupSoundUpdate and GroupSoundUpdateListener below are distinct components; matching one
    /// tells nothing about the other.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> GroupSoundUpdate {
        get {
            if (_matcherGroupSoundUpdate == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.GroupSoundUpdate);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherGroupSoundUpdate = matcher;
            }

            return _matcherGroupSoundUpdate;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherGroupSoundUpdateListener;

    /// <summary>
    /// Selects sound entities holding this listener component, much as
    /// BossRewardCarsLayoutBehaviour's car entity holds CarAnyUiHandlerListener in the Car context.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> GroupSoundUpdateListener {
        get {
            if (_matcherGroupSoundUpdateListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.GroupSoundUpdateListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherGroupSoundUpdateListener = matcher;
            }

            return _matcherGroupSoundUpdateListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherHandler;

    /// <summary>
    /// Handler has its own index, distinct from AbilityHandler and UiHandler, so entities holding
    /// only those are not matched.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> Handler {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.Handler);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherParent;

    /// <summary>
    /// Parent, which RocketLaunchSystem sets on ability flames, has an index in the Sound lookup
    /// too; SoundParentListener further down is a separate component.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.Parent);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherPoolView;

    /// <summary>
    /// PoolViewComponent names Sound among its contexts, which is why the Sound lookup has a
    /// PoolView index; entities with isPoolView set match here.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.PoolView);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherPosition;

    /// <summary>
    /// Selects sound entities with Position; passing it with SoundPositionListener to AllOf
    /// requires both on one entity.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.Position);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundAbilityHandlerRemovedListener;

    /// <summary>
    /// A one-index AllOf: any sound entity holding this component matches, whatever else it holds.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundAbilityHandlerRemovedListener {
        get {
            if (_matcherSoundAbilityHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundAbilityHandlerRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundAbilityHandlerRemovedListener = matcher;
            }

            return _matcherSoundAbilityHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundAnyUiHandlerListener;

    /// <summary>
    /// Distinct from the Car context's CarAnyUiHandlerListener that BossRewardCarsLayoutBehaviour
    /// adds; this index belongs to sound entities only.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundAnyUiHandlerListener {
        get {
            if (_matcherSoundAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundAnyUiHandlerListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundAnyUiHandlerListener = matcher;
            }

            return _matcherSoundAnyUiHandlerListener;
        }
    }

    /// <summary>
    /// Static, so one matcher is shared by every SoundContext instance and every caller instead of
    /// being built per context.
    /// </summary>
    static Entitas.IMatcher<SoundEntity> _matcherSoundCategory;

    public static Entitas.IMatcher<SoundEntity> SoundCategory {
        get {
            if (_matcherSoundCategory == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundCategory);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundCategory = matcher;
            }

            return _matcherSoundCategory;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundChangeVolumeDuration;

    /// <summary>
    /// Built only on first read; a matcher the program never reads is never allocated.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundChangeVolumeDuration {
        get {
            if (_matcherSoundChangeVolumeDuration == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundChangeVolumeDuration);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundChangeVolumeDuration = matcher;
            }

            return _matcherSoundChangeVolumeDuration;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSound;

    /// <summary>
    /// Matches on the Sound component alone; further conditions come from passing it to the AllOf
    /// or AnyOf overloads above.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> Sound {
        get {
            if (_matcherSound == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.Sound);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSound = matcher;
            }

            return _matcherSound;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundDelay;

    /// <summary>
    /// Matches entities holding SoundDelay itself; its removal listener has its own index below.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundDelay {
        get {
            if (_matcherSoundDelay == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundDelay);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundDelay = matcher;
            }

            return _matcherSoundDelay;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundDelayRemovedListener;

    /// <summary>
    /// Does not require SoundDelay on the same entity; only the listener component's index is
    /// checked.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundDelayRemovedListener {
        get {
            if (_matcherSoundDelayRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundDelayRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundDelayRemovedListener = matcher;
            }

            return _matcherSoundDelayRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundGroup;

    /// <summary>
    /// SoundGroup, SoundTargetGroup and GroupSoundUpdate share a word but not an index, and each
    /// matcher checks exactly one index.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundGroup {
        get {
            if (_matcherSoundGroup == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundGroup);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundGroup = matcher;
            }

            return _matcherSoundGroup;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundHandlerRemovedListener;

    /// <summary>
    /// Typed IMatcher like every property here, so it can go to GetGroup, CreateCollector or the
    /// AllOf and AnyOf overloads above.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundHandlerRemovedListener {
        get {
            if (_matcherSoundHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundHandlerRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundHandlerRemovedListener = matcher;
            }

            return _matcherSoundHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundLooping;

    /// <summary>
    /// SoundLooping has three matchers in this class: the component, SoundLoopingListener and
    /// SoundLoopingRemovedListener, each on its own index.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundLooping {
        get {
            if (_matcherSoundLooping == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundLooping);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundLooping = matcher;
            }

            return _matcherSoundLooping;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundLoopingListener;

    /// <summary>
    /// Holds the listener index for SoundLooping; requiring the looping component too takes AllOf
    /// with SoundMatcher.SoundLooping.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundLoopingListener {
        get {
            if (_matcherSoundLoopingListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundLoopingListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundLoopingListener = matcher;
            }

            return _matcherSoundLoopingListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundLoopingRemovedListener;

    /// <summary>
    /// Third of the SoundLooping matchers; like the others, it is created once and reused.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundLoopingRemovedListener {
        get {
            if (_matcherSoundLoopingRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundLoopingRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundLoopingRemovedListener = matcher;
            }

            return _matcherSoundLoopingRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundMusic;

    /// <summary>
    /// SoundContext.soundMusicEntity reads this on every access. The cache hands GetGroup the same
    /// matcher each time, so the context returns its existing group instead of building a new one.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundMusic {
        get {
            if (_matcherSoundMusic == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundMusic);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundMusic = matcher;
            }

            return _matcherSoundMusic;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundMuted;

    /// <summary>
    /// SoundMuted also has Listener and RemovedListener matchers below, three indices in all.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundMuted {
        get {
            if (_matcherSoundMuted == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundMuted);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundMuted = matcher;
            }

            return _matcherSoundMuted;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundMutedListener;

    /// <summary>
    /// Entities with SoundMutedListener match here whether or not they hold SoundMuted.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundMutedListener {
        get {
            if (_matcherSoundMutedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundMutedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundMutedListener = matcher;
            }

            return _matcherSoundMutedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundMutedRemovedListener;

    /// <summary>
    /// Like every property here, this matcher is a plain AllOf with one index and no NoneOf part.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundMutedRemovedListener {
        get {
            if (_matcherSoundMutedRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundMutedRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundMutedRemovedListener = matcher;
            }

            return _matcherSoundMutedRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundParentListener;

    /// <summary>
    /// Separate from Parent above; an entity holding only Parent is not matched.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundParentListener {
        get {
            if (_matcherSoundParentListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundParentListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundParentListener = matcher;
            }

            return _matcherSoundParentListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPause;

    /// <summary>
    /// SoundPause, SoundPlay and SoundStop each have their own index, so AnyOf over the three
    /// selects an entity holding any of them.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPause {
        get {
            if (_matcherSoundPause == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPause);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPause = matcher;
            }

            return _matcherSoundPause;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPauseListener;

    /// <summary>
    /// Selects holders of this listener component; the SoundPause component itself is not required.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPauseListener {
        get {
            if (_matcherSoundPauseListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPauseListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPauseListener = matcher;
            }

            return _matcherSoundPauseListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPauseRemovedListener;

    /// <summary>
    /// Last of the three SoundPause matchers, read lazily like the rest.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPauseRemovedListener {
        get {
            if (_matcherSoundPauseRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPauseRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPauseRemovedListener = matcher;
            }

            return _matcherSoundPauseRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPitch;

    /// <summary>
    /// SoundPitch pairs with SoundPitchListener below, and the two are matched independently.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPitch {
        get {
            if (_matcherSoundPitch == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPitch);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPitch = matcher;
            }

            return _matcherSoundPitch;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPitchListener;

    /// <summary>
    /// Listener index for SoundPitch; unlike SoundPause, SoundPitch has no RemovedListener matcher
    /// in this class.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPitchListener {
        get {
            if (_matcherSoundPitchListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPitchListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPitchListener = matcher;
            }

            return _matcherSoundPitchListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPlay;

    /// <summary>
    /// SoundPlay and SoundPlaying below are distinct indices, so an entity may hold one, both or
    /// neither.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPlay {
        get {
            if (_matcherSoundPlay == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPlay);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPlay = matcher;
            }

            return _matcherSoundPlay;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPlaying;

    /// <summary>
    /// Selects entities holding SoundPlaying; AllOf with SoundPlay would require both.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPlaying {
        get {
            if (_matcherSoundPlaying == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPlaying);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPlaying = matcher;
            }

            return _matcherSoundPlaying;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPlayListener;

    /// <summary>
    /// Listener index paired with SoundPlay; SoundPlaying has no listener matcher here.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPlayListener {
        get {
            if (_matcherSoundPlayListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPlayListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPlayListener = matcher;
            }

            return _matcherSoundPlayListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundPositionListener;

    /// <summary>
    /// Separate from Position above; requiring both takes AllOf with the two matchers.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundPositionListener {
        get {
            if (_matcherSoundPositionListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundPositionListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundPositionListener = matcher;
            }

            return _matcherSoundPositionListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundStop;

    /// <summary>
    /// SoundStop has a listener matcher below but no RemovedListener matcher in this class.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundStop {
        get {
            if (_matcherSoundStop == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundStop);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundStop = matcher;
            }

            return _matcherSoundStop;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundStopListener;

    /// <summary>
    /// Matches only the listener component, never SoundStop itself.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundStopListener {
        get {
            if (_matcherSoundStopListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundStopListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundStopListener = matcher;
            }

            return _matcherSoundStopListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundTarget;

    /// <summary>
    /// SoundTarget and SoundTargetGroup are two indices, and neither matcher selects holders of the
    /// other.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundTarget {
        get {
            if (_matcherSoundTarget == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundTarget);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundTarget = matcher;
            }

            return _matcherSoundTarget;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundTargetGroup;

    /// <summary>
    /// Each matcher is built with the Sound lookup's names, so its printed form lists Sound
    /// component names.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundTargetGroup {
        get {
            if (_matcherSoundTargetGroup == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundTargetGroup);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundTargetGroup = matcher;
            }

            return _matcherSoundTargetGroup;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundTimeRemainingListener;

    /// <summary>
    /// TimeRemaining has both a listener and a removed-listener matcher here, each on its own
    /// index.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundTimeRemainingListener {
        get {
            if (_matcherSoundTimeRemainingListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundTimeRemainingListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundTimeRemainingListener = matcher;
            }

            return _matcherSoundTimeRemainingListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundTimeRemainingRemovedListener;

    /// <summary>
    /// Selects holders of the removed-listener component; TimeRemaining itself need not be present.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundTimeRemainingRemovedListener {
        get {
            if (_matcherSoundTimeRemainingRemovedListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundTimeRemainingRemovedListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundTimeRemainingRemovedListener = matcher;
            }

            return _matcherSoundTimeRemainingRemovedListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundUiHandlerListener;

    /// <summary>
    /// Distinct from SoundAnyUiHandlerListener above, since each checks its own listener index.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundUiHandlerListener {
        get {
            if (_matcherSoundUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundUiHandlerListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundUiHandlerListener = matcher;
            }

            return _matcherSoundUiHandlerListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundVolumeChanger;

    /// <summary>
    /// SoundVolumeChanger, SoundVolume and SoundVolumeListener are three indices, each matched on
    /// its own.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundVolumeChanger {
        get {
            if (_matcherSoundVolumeChanger == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundVolumeChanger);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundVolumeChanger = matcher;
            }

            return _matcherSoundVolumeChanger;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundVolume;

    /// <summary>
    /// Selects holders of SoundVolume; SoundVolumeListener below is also required only when both go
    /// into AllOf.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundVolume {
        get {
            if (_matcherSoundVolume == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundVolume);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundVolume = matcher;
            }

            return _matcherSoundVolume;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherSoundVolumeListener;

    /// <summary>
    /// Listener index for SoundVolume, built and cached in the same way as the rest.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> SoundVolumeListener {
        get {
            if (_matcherSoundVolumeListener == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.SoundVolumeListener);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherSoundVolumeListener = matcher;
            }

            return _matcherSoundVolumeListener;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherTimeRemaining;

    /// <summary>
    /// RocketTrailDetachSystem gives ability flames a TimeRemaining; this matcher uses the Sound
    /// lookup's own TimeRemaining index instead.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> TimeRemaining {
        get {
            if (_matcherTimeRemaining == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.TimeRemaining);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherTimeRemaining = matcher;
            }

            return _matcherTimeRemaining;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherUiHandler;

    /// <summary>
    /// InitPopupShellSystem adds a UiHandler to shell entities; this matcher checks the Sound
    /// context's own UiHandler index.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.UiHandler);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    static Entitas.IMatcher<SoundEntity> _matcherView;

    /// <summary>
    /// RocketLaunchSystem requires View on ability entities; this one selects sound entities with
    /// the Sound context's View component.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.View);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Stays null if the VoiceCop property is never read.
    /// </summary>
    static Entitas.IMatcher<SoundEntity> _matcherVoiceCop;

    /// <summary>
    /// Last matcher in the class, made and cached on first read like every other property.
    /// </summary>
    public static Entitas.IMatcher<SoundEntity> VoiceCop {
        get {
            if (_matcherVoiceCop == null) {
                var matcher = (Entitas.Matcher<SoundEntity>)Entitas.Matcher<SoundEntity>.AllOf(SoundComponentsLookup.VoiceCop);
                matcher.componentNames = SoundComponentsLookup.componentNames;
                _matcherVoiceCop = matcher;
            }

            return _matcherVoiceCop;
        }
    }
}
