/*
 * Declares a flat set of Entitas components, each of which stores, in one public field, a list of
 * objects implementing a single listener interface, so one entity can carry every listener
 * registered for one kind of change. Each class has the same shape: sealed, implementing
 * IComponent, tagged DontGenerate(false), and holding a List whose element type is the interface
 * named after the class without its Component suffix. The classes share no state and have no
 * methods; their lists are created, filled and read by whatever code adds these components to
 * entities or looks them up. Paired names such as ClassEnergyReduced and ClassEnergyReducedRemoved
 * are separate types with separate lists, so registering in one never registers in the other.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

/// <summary>
/// DontGenerate tells the Entitas code generator to skip this class, so no generated entity helpers
/// are produced for it and callers must use the general component calls; every class in this file
/// carries the same attribute with the same argument, so a change to it here should be made on each
/// of them to keep them uniform.
/// </summary>
[DontGenerate(false)]
public sealed class CarUiDisabledRemovedListenerComponent : IComponent
{
    /// <summary>
    /// Nothing here creates the list, so value starts as null until some code assigns one; readers
    /// must assign a new List or check for null first, and an empty list and a null value are two
    /// different states. List keeps insertion order and accepts the same listener twice, so a
    /// listener added twice is visited twice by any loop over value.
    /// </summary>
    public List<ICarUiDisabledRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarUiHandlerListenerComponent : IComponent
{
    /// <summary>
    /// Because value is a plain public reference, assigning the same List instance to this
    /// component on two entities makes them share it: adding a listener through one entity shows up
    /// on the other.
    /// </summary>
    public List<ICarUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CharacterDanceRemovedListenerComponent : IComponent
{
    /// <summary>
    /// This Removed class and the others ending in RemovedListener follow the same shape as the
    /// rest; only the element type differs, so nothing in this file treats removal listeners
    /// differently from other listeners.
    /// </summary>
    public List<ICharacterDanceRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ChestHangarStateListenerComponent : IComponent
{
    public List<IChestHangarStateListener> value;
}

[DontGenerate(false)]
public sealed class ClassEnergyReducedListenerComponent : IComponent
{
    /// <summary>
    /// ClassEnergyReduced and the Removed class right after it are distinct component types, so one
    /// entity can hold both lists at once, and clearing or replacing one list leaves the other
    /// untouched.
    /// </summary>
    public List<IClassEnergyReducedListener> value;
}

[DontGenerate(false)]
public sealed class ClassEnergyReducedRemovedListenerComponent : IComponent
{
    public List<IClassEnergyReducedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class DelayTimeListenerComponent : IComponent
{
    /// <summary>
    /// A listener that adds or removes entries in value while a foreach over that same list is
    /// running makes List's enumerator throw InvalidOperationException; changes made during a
    /// notification loop need to go to a copy of the list or wait until the loop ends.
    /// </summary>
    public List<IDelayTimeListener> value;
}

[DontGenerate(false)]
public sealed class DelayTimeRemovedListenerComponent : IComponent
{
    public List<IDelayTimeRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ElementBlinkListenerComponent : IComponent
{
    public List<IElementBlinkListener> value;
}

[DontGenerate(false)]
public sealed class ElementBlinkRemovedListenerComponent : IComponent
{
    public List<IElementBlinkRemovedListener> value;
}

[DontGenerate(false)]
public sealed class EmitterHandlerRemovedListenerComponent : IComponent
{
    public List<IEmitterHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class EmitterParentListenerComponent : IComponent
{
    public List<IEmitterParentListener> value;
}

[DontGenerate(false)]
public sealed class EmitterPositionListenerComponent : IComponent
{
    public List<IEmitterPositionListener> value;
}

[DontGenerate(false)]
public sealed class EmitterShakeListenerComponent : IComponent
{
    public List<IEmitterShakeListener> value;
}

[DontGenerate(false)]
public sealed class EmptyCardsScrollListenerComponent : IComponent
{
    public List<IEmptyCardsScrollListener> value;
}

[DontGenerate(false)]
public sealed class EmptyCardsScrollRemovedListenerComponent : IComponent
{
    public List<IEmptyCardsScrollRemovedListener> value;
}

[DontGenerate(false)]
public sealed class EmptyShellsCountListenerComponent : IComponent
{
    public List<IEmptyShellsCountListener> value;
}

[DontGenerate(false)]
public sealed class EnergyListenerComponent : IComponent
{
    public List<IEnergyListener> value;
}

[DontGenerate(false)]
public sealed class GameAdsResultListenerComponent : IComponent
{
    public List<IGameAdsResultListener> value;
}

[DontGenerate(false)]
public sealed class GameAnyFinishedListenerComponent : IComponent
{
    /// <summary>
    /// Names with Any in them differ from the others only in the interface they store; the
    /// component class itself gives no extra behavior, so the difference lies wholly in the
    /// listener interface and the code that fills the list.
    /// </summary>
    public List<IGameAnyFinishedListener> value;
}

[DontGenerate(false)]
public sealed class GameAnyPlaceListenerComponent : IComponent
{
    public List<IGameAnyPlaceListener> value;
}

[DontGenerate(false)]
public sealed class GameAnyUiHandlerListenerComponent : IComponent
{
    public List<IGameAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class GameBlurListenerComponent : IComponent
{
    public List<IGameBlurListener> value;
}

[DontGenerate(false)]
public sealed class GameBlurRemovedListenerComponent : IComponent
{
    public List<IGameBlurRemovedListener> value;
}

[DontGenerate(false)]
public sealed class GameGameModeListenerComponent : IComponent
{
    /// <summary>
    /// The Game prefix on this and nearby classes groups them by name only; they share no base type
    /// or field, and C# ignores declaration order, so their position in the file has no effect.
    /// </summary>
    public List<IGameGameModeListener> value;
}

[DontGenerate(false)]
public sealed class GameHandlerRemovedListenerComponent : IComponent
{
    public List<IGameHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class GameModeLockedListenerComponent : IComponent
{
    public List<IGameModeLockedListener> value;
}

[DontGenerate(false)]
public sealed class GameModeLockedRemovedListenerComponent : IComponent
{
    public List<IGameModeLockedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class GameNameListenerComponent : IComponent
{
    public List<IGameNameListener> value;
}

[DontGenerate(false)]
public sealed class GameParentListenerComponent : IComponent
{
    public List<IGameParentListener> value;
}

[DontGenerate(false)]
public sealed class GamePlayerListenerComponent : IComponent
{
    public List<IGamePlayerListener> value;
}

[DontGenerate(false)]
public sealed class GameTimeRemainingListenerComponent : IComponent
{
    public List<IGameTimeRemainingListener> value;
}

[DontGenerate(false)]
public sealed class GameTimeRemainingRemovedListenerComponent : IComponent
{
    public List<IGameTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class GameTimeScaleListenerComponent : IComponent
{
    public List<IGameTimeScaleListener> value;
}

[DontGenerate(false)]
public sealed class GameTimeScaleRemovedListenerComponent : IComponent
{
    public List<IGameTimeScaleRemovedListener> value;
}

[DontGenerate(false)]
public sealed class GameTimeValidationRequestedRemovedListenerComponent : IComponent
{
    public List<IGameTimeValidationRequestedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class GameTimeValidationStatusListenerComponent : IComponent
{
    public List<IGameTimeValidationStatusListener> value;
}

[DontGenerate(false)]
public sealed class GameUiHandlerListenerComponent : IComponent
{
    public List<IGameUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class GroupSoundUpdateListenerComponent : IComponent
{
    public List<IGroupSoundUpdateListener> value;
}

[DontGenerate(false)]
public sealed class HangarLeftUiDisabledListenerComponent : IComponent
{
    public List<IHangarLeftUiDisabledListener> value;
}

[DontGenerate(false)]
public sealed class HangarLeftUiDisabledRemovedListenerComponent : IComponent
{
    public List<IHangarLeftUiDisabledRemovedListener> value;
}

[DontGenerate(false)]
public sealed class HarpoonHookStateListenerComponent : IComponent
{
    public List<IHarpoonHookStateListener> value;
}

[DontGenerate(false)]
public sealed class HealingShieldRemovedListenerComponent : IComponent
{
    public List<IHealingShieldRemovedListener> value;
}

[DontGenerate(false)]
public sealed class IngameUiDisabledListenerComponent : IComponent
{
    /// <summary>
    /// IngameUiDisabled and its Removed partner each keep their own list; a listener object that
    /// implements both interfaces has to be added to both lists to be reached through both
    /// components.
    /// </summary>
    public List<IIngameUiDisabledListener> value;
}

[DontGenerate(false)]
public sealed class IngameUiDisabledRemovedListenerComponent : IComponent
{
    public List<IIngameUiDisabledRemovedListener> value;
}

[DontGenerate(false)]
public sealed class LeagueParentListenerComponent : IComponent
{
    public List<ILeagueParentListener> value;
}

[DontGenerate(false)]
public sealed class LeagueValueListenerComponent : IComponent
{
    public List<ILeagueValueListener> value;
}

[DontGenerate(false)]
public sealed class LocationAnyPlaceListenerComponent : IComponent
{
    public List<ILocationAnyPlaceListener> value;
}

[DontGenerate(false)]
public sealed class LocationParentListenerComponent : IComponent
{
    public List<ILocationParentListener> value;
}

[DontGenerate(false)]
public sealed class LocationPositionListenerComponent : IComponent
{
    public List<ILocationPositionListener> value;
}

[DontGenerate(false)]
public sealed class LocationTriggerListenerComponent : IComponent
{
    public List<ILocationTriggerListener> value;
}

[DontGenerate(false)]
public sealed class LockListenerComponent : IComponent
{
    public List<ILockListener> value;
}

[DontGenerate(false)]
public sealed class LockNumberListenerComponent : IComponent
{
    public List<ILockNumberListener> value;
}

[DontGenerate(false)]
public sealed class LockRemovedListenerComponent : IComponent
{
    public List<ILockRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MetaActiveListenerComponent : IComponent
{
    public List<IMetaActiveListener> value;
}

[DontGenerate(false)]
public sealed class MetaActiveRemovedListenerComponent : IComponent
{
    public List<IMetaActiveRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MetaAdsResultListenerComponent : IComponent
{
    public List<IMetaAdsResultListener> value;
}

[DontGenerate(false)]
public sealed class MetaAnyActualIntegerListenerComponent : IComponent
{
    public List<IMetaAnyActualIntegerListener> value;
}

[DontGenerate(false)]
public sealed class MetaAnyIntegerListenerComponent : IComponent
{
    /// <summary>
    /// MetaAnyInteger and MetaInteger store different interface types, so a listener added to one
    /// list cannot be found by a loop over the other, even when the same object implements both
    /// interfaces.
    /// </summary>
    public List<IMetaAnyIntegerListener> value;
}

[DontGenerate(false)]
public sealed class MetaAnyUiHandlerListenerComponent : IComponent
{
    public List<IMetaAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class MetaIntegerListenerComponent : IComponent
{
    public List<IMetaIntegerListener> value;
}

[DontGenerate(false)]
public sealed class MetaNewListenerComponent : IComponent
{
    public List<IMetaNewListener> value;
}

[DontGenerate(false)]
public sealed class MetaNewRemovedListenerComponent : IComponent
{
    public List<IMetaNewRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MetaParentListenerComponent : IComponent
{
    public List<IMetaParentListener> value;
}

[DontGenerate(false)]
public sealed class MetaSiblingIndexListenerComponent : IComponent
{
    public List<IMetaSiblingIndexListener> value;
}

[DontGenerate(false)]
public sealed class MetaTimeRemainingListenerComponent : IComponent
{
    public List<IMetaTimeRemainingListener> value;
}

[DontGenerate(false)]
public sealed class MetaTimeRemainingRemovedListenerComponent : IComponent
{
    public List<IMetaTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MetaTimeValidationRequestedRemovedListenerComponent : IComponent
{
    public List<IMetaTimeValidationRequestedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MetaTimeValidationStatusListenerComponent : IComponent
{
    public List<IMetaTimeValidationStatusListener> value;
}

[DontGenerate(false)]
public sealed class MetaUiHandlerListenerComponent : IComponent
{
    public List<IMetaUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class MissionActiveListenerComponent : IComponent
{
    public List<IMissionActiveListener> value;
}

[DontGenerate(false)]
public sealed class MissionActiveRemovedListenerComponent : IComponent
{
    public List<IMissionActiveRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MissionAnyCarEnergyListenerComponent : IComponent
{
    /// <summary>
    /// The element type of value is the only thing that sets this class apart from its neighbors;
    /// adding a new component of this kind means copying this shape and pointing the List at the
    /// new listener interface.
    /// </summary>
    public List<IMissionAnyCarEnergyListener> value;
}

[DontGenerate(false)]
public sealed class MissionAnyIntegerListenerComponent : IComponent
{
    public List<IMissionAnyIntegerListener> value;
}

[DontGenerate(false)]
public sealed class MissionAnyUiHandlerListenerComponent : IComponent
{
    public List<IMissionAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class MissionGameModeListenerComponent : IComponent
{
    public List<IMissionGameModeListener> value;
}

[DontGenerate(false)]
public sealed class MissionIntegerListenerComponent : IComponent
{
    public List<IMissionIntegerListener> value;
}

[DontGenerate(false)]
public sealed class MissionQuantityListenerComponent : IComponent
{
    /// <summary>
    /// Setting value to a new List drops every listener held by the old one for this component;
    /// code that wants to keep existing registrations has to add to the current list instead of
    /// replacing it.
    /// </summary>
    public List<IMissionQuantityListener> value;
}

[DontGenerate(false)]
public sealed class MissionRewardListenerComponent : IComponent
{
    public List<IMissionRewardListener> value;
}

[DontGenerate(false)]
public sealed class MissionStateListenerComponent : IComponent
{
    public List<IMissionStateListener> value;
}

[DontGenerate(false)]
public sealed class MissionTimeRemainingListenerComponent : IComponent
{
    public List<IMissionTimeRemainingListener> value;
}

[DontGenerate(false)]
public sealed class MissionTimeRemainingRemovedListenerComponent : IComponent
{
    public List<IMissionTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MissionTimeValidationRequestedRemovedListenerComponent : IComponent
{
    public List<IMissionTimeValidationRequestedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MissionTimeValidationStatusListenerComponent : IComponent
{
    public List<IMissionTimeValidationStatusListener> value;
}

[DontGenerate(false)]
public sealed class MissionTypeListenerComponent : IComponent
{
    public List<IMissionTypeListener> value;
}

[DontGenerate(false)]
public sealed class MissionUiHandlerListenerComponent : IComponent
{
    public List<IMissionUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class MotionAnyCardListenerComponent : IComponent
{
    public List<IMotionAnyCardListener> value;
}

[DontGenerate(false)]
public sealed class MotionAnyCardRemovedListenerComponent : IComponent
{
    public List<IMotionAnyCardRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MotionHandlerRemovedListenerComponent : IComponent
{
    public List<IMotionHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class MotionPositionListenerComponent : IComponent
{
    public List<IMotionPositionListener> value;
}

[DontGenerate(false)]
public sealed class MotionTimeScaleListenerComponent : IComponent
{
    public List<IMotionTimeScaleListener> value;
}

[DontGenerate(false)]
public sealed class MotionTimeScaleRemovedListenerComponent : IComponent
{
    public List<IMotionTimeScaleRemovedListener> value;
}

[DontGenerate(false)]
public sealed class NewShellPriceListenerComponent : IComponent
{
    public List<INewShellPriceListener> value;
}

[DontGenerate(false)]
public sealed class OnBumpListenerComponent : IComponent
{
    /// <summary>
    /// As with every class here, the field is named value, so code that handles these components by
    /// reflection or by a shared routine can read the list through that one field name regardless
    /// of the class.
    /// </summary>
    public List<IOnBumpListener> value;
}

[DontGenerate(false)]
public sealed class ProposalActiveListenerComponent : IComponent
{
    public List<IProposalActiveListener> value;
}

[DontGenerate(false)]
public sealed class ProposalActiveRemovedListenerComponent : IComponent
{
    public List<IProposalActiveRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ProposalAnyActualIntegerListenerComponent : IComponent
{
    public List<IProposalAnyActualIntegerListener> value;
}

[DontGenerate(false)]
public sealed class ProposalAnyIntegerListenerComponent : IComponent
{
    public List<IProposalAnyIntegerListener> value;
}

[DontGenerate(false)]
public sealed class ProposalIntegerListenerComponent : IComponent
{
    /// <summary>
    /// ProposalInteger, ProposalAnyInteger and ProposalAnyActualInteger are three separate
    /// component types; one entity can hold any mix of them, each with its own list.
    /// </summary>
    public List<IProposalIntegerListener> value;
}

[DontGenerate(false)]
public sealed class ProposalNewListenerComponent : IComponent
{
    public List<IProposalNewListener> value;
}

[DontGenerate(false)]
public sealed class ProposalNewRemovedListenerComponent : IComponent
{
    public List<IProposalNewRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ProposalParentListenerComponent : IComponent
{
    public List<IProposalParentListener> value;
}

[DontGenerate(false)]
public sealed class ProposalTimeRemainingListenerComponent : IComponent
{
    public List<IProposalTimeRemainingListener> value;
}

[DontGenerate(false)]
public sealed class ProposalTimeRemainingRemovedListenerComponent : IComponent
{
    public List<IProposalTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ProposalTimeValidationRequestedRemovedListenerComponent : IComponent
{
    public List<IProposalTimeValidationRequestedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ProposalTimeValidationStatusListenerComponent : IComponent
{
    public List<IProposalTimeValidationStatusListener> value;
}

[DontGenerate(false)]
public sealed class PurchaseResultListenerComponent : IComponent
{
    public List<IPurchaseResultListener> value;
}

[DontGenerate(false)]
public sealed class PursuitAnyFinishedListenerComponent : IComponent
{
    public List<IPursuitAnyFinishedListener> value;
}

/// <summary>
/// The last class follows the same shape as the rest; if the listener interface it names is
/// renamed, the List element type here must be renamed with it, or the file will no longer compile.
/// </summary>
[DontGenerate(false)]
public sealed class PursuitAnyWaveNumberListenerComponent : IComponent
{
    public List<IPursuitAnyWaveNumberListener> value;
}
