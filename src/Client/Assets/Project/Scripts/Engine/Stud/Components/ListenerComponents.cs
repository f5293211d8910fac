/*
 * Declares a long run of Entitas components whose only data is a list of listener objects, one
 * component type per listener interface. Every class follows the same shape: sealed, marked with
 * DontGenerate passing false, and exposing one public List field named value. Many names come in
 * pairs, a plain listener and a matching Removed listener, so changing one kind of listener
 * usually means touching its partner too. The classes hold no logic; whatever adds, removes or
 * calls listeners works on them from outside through the value field.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Every class in the file carries this attribute with the same false argument, so a new listener
/// component added here should copy it exactly to be treated like its neighbours.
/// </summary>
[DontGenerate(false)]
public sealed class AnyScoreListenerComponent : IComponent {
    /// <summary>
    /// The field has no initializer, so it is null until something assigns a list, and readers must
    /// allow for that before counting or iterating.
    /// </summary>
    public List<IAnyScoreListener> value;
}

[DontGenerate(false)]
public sealed class AnySessionListenerComponent : IComponent {
    /// <summary>
    /// Because value is a public field rather than a property, it can be replaced wholesale; code
    /// that kept a reference to the previous list goes on seeing that old instance, not the new
    /// one.
    /// </summary>
    public List<IAnySessionListener> value;
}

[DontGenerate(false)]
public sealed class AnySessionTimeListenerComponent : IComponent {
    /// <summary>
    /// List keeps listeners in the order they were added, so callbacks that walk it front to back
    /// reach the earliest registered listener first.
    /// </summary>
    public List<IAnySessionTimeListener> value;
}

[DontGenerate(false)]
public sealed class AnyShellListenerComponent : IComponent {
    /// <summary>
    /// List accepts the same listener more than once: adding one object twice gives Count 2, and a
    /// walk over the list calls it twice.
    /// </summary>
    public List<IAnyShellListener> value;
}

[DontGenerate(false)]
public sealed class AnyShellRemovedListenerComponent : IComponent {
    /// <summary>
    /// Holds a separate list from AnyShellListenerComponent above; registering an object in one
    /// does not register it in the other, so a listener wanting both notifications needs both
    /// lists.
    /// </summary>
    public List<IAnyShellRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyShieldElementListenerComponent : IComponent {
    public List<IAnyShieldElementListener> value;
}

[DontGenerate(false)]
public sealed class AnyShieldElementRemovedListenerComponent : IComponent {
    /// <summary>
    /// List.Remove drops only the first matching entry, so with a duplicate registration one Remove
    /// call leaves Count at 1 and the listener still receives calls.
    /// </summary>
    public List<IAnyShieldElementRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyShieldRemovedListenerComponent : IComponent {
    public List<IAnyShieldRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyShockHitElementListenerComponent : IComponent {
    public List<IAnyShockHitElementListener> value;
}

[DontGenerate(false)]
public sealed class AnyShopButtonListenerComponent : IComponent {
    /// <summary>
    /// The element type is an interface, so any implementing object can be stored, and List itself
    /// also accepts null entries, which a caller would hit as a null reference when calling through
    /// it.
    /// </summary>
    public List<IAnyShopButtonListener> value;
}

[DontGenerate(false)]
public sealed class AnyShopItemDataListenerComponent : IComponent {
    public List<IAnyShopItemDataListener> value;
}

[DontGenerate(false)]
public sealed class AnyShopTypeListenerComponent : IComponent {
    public List<IAnyShopTypeListener> value;
}

[DontGenerate(false)]
public sealed class AnySlotListenerComponent : IComponent {
    public List<IAnySlotListener> value;
}

[DontGenerate(false)]
public sealed class AnySlotRemovedListenerComponent : IComponent {
    public List<IAnySlotRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnySoundsListenerComponent : IComponent {
    /// <summary>
    /// Adding to or removing from this list while a foreach walks it makes the List enumerator
    /// throw InvalidOperationException, which matters when a listener unsubscribes from inside its
    /// own callback.
    /// </summary>
    public List<IAnySoundsListener> value;
}

[DontGenerate(false)]
public sealed class AnySpikesElementListenerComponent : IComponent {
    public List<IAnySpikesElementListener> value;
}

[DontGenerate(false)]
public sealed class AnyStartOpenChestListenerComponent : IComponent {
    public List<IAnyStartOpenChestListener> value;
}

[DontGenerate(false)]
public sealed class AnyTimeToStartGameListenerComponent : IComponent {
    public List<IAnyTimeToStartGameListener> value;
}

[DontGenerate(false)]
public sealed class AnyTimeToStartGameRemovedListenerComponent : IComponent {
    /// <summary>
    /// Like the other Removed variants, this has exactly the same shape as its partner above; only
    /// the listener interface in the generic argument tells the two apart.
    /// </summary>
    public List<IAnyTimeToStartGameRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyTurboSlamElementListenerComponent : IComponent {
    public List<IAnyTurboSlamElementListener> value;
}

[DontGenerate(false)]
public sealed class AnyTurboSlamElementRemovedListenerComponent : IComponent {
    public List<IAnyTurboSlamElementRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyTutorialListenerComponent : IComponent {
    public List<IAnyTutorialListener> value;
}

[DontGenerate(false)]
public sealed class AnyTutorialRemovedListenerComponent : IComponent {
    public List<IAnyTutorialRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyUnavailableListenerComponent : IComponent {
    /// <summary>
    /// Contains and Remove on a List scan linearly, so checking for an existing listener costs time
    /// proportional to how many are registered.
    /// </summary>
    public List<IAnyUnavailableListener> value;
}

[DontGenerate(false)]
public sealed class AnyUnavailableRemovedListenerComponent : IComponent {
    public List<IAnyUnavailableRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyUseCandidateListenerComponent : IComponent {
    public List<IAnyUseCandidateListener> value;
}

[DontGenerate(false)]
public sealed class AnyUseCandidateRemovedListenerComponent : IComponent {
    public List<IAnyUseCandidateRemovedListener> value;
}

[DontGenerate(false)]
public sealed class AnyUsersListenerComponent : IComponent {
    /// <summary>
    /// List does no locking of its own, so adding listeners from one thread while another iterates
    /// is unsynchronised.
    /// </summary>
    public List<IAnyUsersListener> value;
}

[DontGenerate(false)]
public sealed class AnyVfxCardTypeListenerComponent : IComponent {
    public List<IAnyVfxCardTypeListener> value;
}

[DontGenerate(false)]
public sealed class AnyVfxChestTypeListenerComponent : IComponent {
    public List<IAnyVfxChestTypeListener> value;
}

[DontGenerate(false)]
public sealed class AnyVibrationListenerComponent : IComponent {
    public List<IAnyVibrationListener> value;
}

[DontGenerate(false)]
public sealed class AnyWaveListenerComponent : IComponent {
    public List<IAnyWaveListener> value;
}

[DontGenerate(false)]
public sealed class AnyWaveRemovedListenerComponent : IComponent {
    public List<IAnyWaveRemovedListener> value;
}

/// <summary>
/// The names switch here from the Any prefix to plain ones; the class shape stays identical, so the
/// prefix is the only thing distinguishing these groups in this file.
/// </summary>
[DontGenerate(false)]
public sealed class BorderLevelListenerComponent : IComponent {
    public List<IBorderLevelListener> value;
}

[DontGenerate(false)]
public sealed class BorderValueListenerComponent : IComponent {
    public List<IBorderValueListener> value;
}

[DontGenerate(false)]
public sealed class BotHandlerRemovedListenerComponent : IComponent {
    public List<IBotHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class BotTimeScaleListenerComponent : IComponent {
    public List<IBotTimeScaleListener> value;
}

[DontGenerate(false)]
public sealed class BotTimeScaleRemovedListenerComponent : IComponent {
    public List<IBotTimeScaleRemovedListener> value;
}

/// <summary>
/// Has no Removed partner in this file, unlike many of its neighbours; adding one would mean a new
/// class with the same attribute, sealed modifier and List field.
/// </summary>
[DontGenerate(false)]
public sealed class BulletDirectionListenerComponent : IComponent {
    public List<IBulletDirectionListener> value;
}

[DontGenerate(false)]
public sealed class CameraBlurListenerComponent : IComponent {
    public List<ICameraBlurListener> value;
}

[DontGenerate(false)]
public sealed class CameraBlurRemovedListenerComponent : IComponent {
    public List<ICameraBlurRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CameraParentListenerComponent : IComponent {
    public List<ICameraParentListener> value;
}

[DontGenerate(false)]
public sealed class CameraPositionListenerComponent : IComponent {
    public List<ICameraPositionListener> value;
}

[DontGenerate(false)]
public sealed class CarActiveListenerComponent : IComponent {
    public List<ICarActiveListener> value;
}

[DontGenerate(false)]
public sealed class CarActiveRemovedListenerComponent : IComponent {
    public List<ICarActiveRemovedListener> value;
}

/// <summary>
/// The CarAny group uses the same List-holding shape as the rest; nothing in the class separates it
/// from the plain Car listeners except the listener interface named in the field.
/// </summary>
[DontGenerate(false)]
public sealed class CarAnyCarEnergyListenerComponent : IComponent {
    public List<ICarAnyCarEnergyListener> value;
}

[DontGenerate(false)]
public sealed class CarAnyFinishedListenerComponent : IComponent {
    public List<ICarAnyFinishedListener> value;
}

[DontGenerate(false)]
public sealed class CarAnyPlaceListenerComponent : IComponent {
    public List<ICarAnyPlaceListener> value;
}

[DontGenerate(false)]
public sealed class CarAnySlotHandlerListenerComponent : IComponent {
    public List<ICarAnySlotHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CarAnySlotHandlerRemovedListenerComponent : IComponent {
    public List<ICarAnySlotHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarAnyUiHandlerListenerComponent : IComponent {
    public List<ICarAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CarAnyWaveNumberListenerComponent : IComponent {
    public List<ICarAnyWaveNumberListener> value;
}

[DontGenerate(false)]
public sealed class CarCardsListenerComponent : IComponent {
    public List<ICarCardsListener> value;
}

[DontGenerate(false)]
public sealed class CarCardsRemovedListenerComponent : IComponent {
    public List<ICarCardsRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardActiveInScrollListenerComponent : IComponent {
    public List<ICardActiveInScrollListener> value;
}

[DontGenerate(false)]
public sealed class CardActiveInScrollRemovedListenerComponent : IComponent {
    public List<ICardActiveInScrollRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardActiveListenerComponent : IComponent {
    public List<ICardActiveListener> value;
}

[DontGenerate(false)]
public sealed class CardActiveRemovedListenerComponent : IComponent {
    public List<ICardActiveRemovedListener> value;
}

/// <summary>
/// The classes appear in case-insensitive alphabetical order, which is why CarDamage sits between
/// the CardActive and CardAny groups; an ordinal sort would place it before every Card entry, so
/// keep the existing order when inserting.
/// </summary>
[DontGenerate(false)]
public sealed class CarDamageListenerComponent : IComponent {
    public List<ICarDamageListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyCardListenerComponent : IComponent {
    public List<ICardAnyCardListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyCardRemovedListenerComponent : IComponent {
    public List<ICardAnyCardRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardAnySelectedListenerComponent : IComponent {
    public List<ICardAnySelectedListener> value;
}

[DontGenerate(false)]
public sealed class CardAnySelectedRemovedListenerComponent : IComponent {
    public List<ICardAnySelectedRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardAnySelectedSnapListenerComponent : IComponent {
    public List<ICardAnySelectedSnapListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyShellHandlerListenerComponent : IComponent {
    public List<ICardAnyShellHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyShellHandlerRemovedListenerComponent : IComponent {
    public List<ICardAnyShellHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyShopCardHandlerListenerComponent : IComponent {
    public List<ICardAnyShopCardHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyShopCardHandlerRemovedListenerComponent : IComponent {
    public List<ICardAnyShopCardHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardAnySlotHandlerListenerComponent : IComponent {
    public List<ICardAnySlotHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CardAnySlotHandlerRemovedListenerComponent : IComponent {
    public List<ICardAnySlotHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardAnyUiHandlerListenerComponent : IComponent {
    public List<ICardAnyUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CardCooldownListenerComponent : IComponent {
    public List<ICardCooldownListener> value;
}

[DontGenerate(false)]
public sealed class CardCooldownRemovedListenerComponent : IComponent {
    public List<ICardCooldownRemovedListener> value;
}

/// <summary>
/// Listener lists grow as needed: List doubles its capacity when full, so registering a fifth
/// listener into a list with capacity 4 reallocates it to capacity 8.
/// </summary>
[DontGenerate(false)]
public sealed class CardHandlerRemovedListenerComponent : IComponent {
    public List<ICardHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardLevelListenerComponent : IComponent {
    public List<ICardLevelListener> value;
}

[DontGenerate(false)]
public sealed class CardLevelRemovedListenerComponent : IComponent {
    public List<ICardLevelRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardNewListenerComponent : IComponent {
    public List<ICardNewListener> value;
}

[DontGenerate(false)]
public sealed class CardNewRemovedListenerComponent : IComponent {
    public List<ICardNewRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardParentListenerComponent : IComponent {
    public List<ICardParentListener> value;
}

[DontGenerate(false)]
public sealed class CardPointTargetListenerComponent : IComponent {
    public List<ICardPointTargetListener> value;
}

[DontGenerate(false)]
public sealed class CardPointTargetRemovedListenerComponent : IComponent {
    public List<ICardPointTargetRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CardPositionListenerComponent : IComponent {
    public List<ICardPositionListener> value;
}

[DontGenerate(false)]
public sealed class CardQuantityListenerComponent : IComponent {
    public List<ICardQuantityListener> value;
}

/// <summary>
/// Clearing value with List.Clear keeps the same list object, so every holder of that reference
/// sees it emptied; assigning a new list affects only code that reads the field afterwards.
/// </summary>
[DontGenerate(false)]
public sealed class CardUiHandlerListenerComponent : IComponent {
    public List<ICardUiHandlerListener> value;
}

[DontGenerate(false)]
public sealed class CarEmittersListenerComponent : IComponent {
    public List<ICarEmittersListener> value;
}

[DontGenerate(false)]
public sealed class CarEmittersRemovedListenerComponent : IComponent {
    public List<ICarEmittersRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarGhostListenerComponent : IComponent {
    public List<ICarGhostListener> value;
}

[DontGenerate(false)]
public sealed class CarGhostRemovedListenerComponent : IComponent {
    public List<ICarGhostRemovedListener> value;
}

/// <summary>
/// Another unpaired Removed listener; its list is independent of any plain CarHandler listener
/// list, and nothing in this class links the two.
/// </summary>
[DontGenerate(false)]
public sealed class CarHandlerRemovedListenerComponent : IComponent {
    public List<ICarHandlerRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarHealedListenerComponent : IComponent {
    public List<ICarHealedListener> value;
}

[DontGenerate(false)]
public sealed class CarHealthListenerComponent : IComponent {
    public List<ICarHealthListener> value;
}

[DontGenerate(false)]
public sealed class CarImpulseListenerComponent : IComponent {
    public List<ICarImpulseListener> value;
}

[DontGenerate(false)]
public sealed class CarLevelListenerComponent : IComponent {
    public List<ICarLevelListener> value;
}

[DontGenerate(false)]
public sealed class CarLevelRemovedListenerComponent : IComponent {
    public List<ICarLevelRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarNameListenerComponent : IComponent {
    public List<ICarNameListener> value;
}

[DontGenerate(false)]
public sealed class CarParentListenerComponent : IComponent {
    public List<ICarParentListener> value;
}

[DontGenerate(false)]
public sealed class CarPhysicsListenerComponent : IComponent {
    public List<ICarPhysicsListener> value;
}

[DontGenerate(false)]
public sealed class CarPlayerListenerComponent : IComponent {
    public List<ICarPlayerListener> value;
}

[DontGenerate(false)]
public sealed class CarPositionListenerComponent : IComponent {
    public List<ICarPositionListener> value;
}

[DontGenerate(false)]
public sealed class CarSortingOrderListenerComponent : IComponent {
    public List<ICarSortingOrderListener> value;
}

/// <summary>
/// Part of a plain/Removed pair with the next class; both must be kept in sync by hand because
/// nothing here ties one to the other.
/// </summary>
[DontGenerate(false)]
public sealed class CarsRemainingListenerComponent : IComponent {
    public List<ICarsRemainingListener> value;
}

[DontGenerate(false)]
public sealed class CarsRemainingRemovedListenerComponent : IComponent {
    public List<ICarsRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarStartTypeListenerComponent : IComponent {
    public List<ICarStartTypeListener> value;
}

[DontGenerate(false)]
public sealed class CarStartTypeRemovedListenerComponent : IComponent {
    public List<ICarStartTypeRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarTimeRemainingListenerComponent : IComponent {
    public List<ICarTimeRemainingListener> value;
}

[DontGenerate(false)]
public sealed class CarTimeRemainingRemovedListenerComponent : IComponent {
    public List<ICarTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarTimeScaleListenerComponent : IComponent {
    public List<ICarTimeScaleListener> value;
}

[DontGenerate(false)]
public sealed class CarTimeScaleRemovedListenerComponent : IComponent {
    public List<ICarTimeScaleRemovedListener> value;
}

[DontGenerate(false)]
public sealed class CarTorqueListenerComponent : IComponent {
    public List<ICarTorqueListener> value;
}

/// <summary>
/// Last component in the file and, like the rest, only a holder for a list; a new listener kind is
/// added by copying this pattern and changing the class name and interface type.
/// </summary>
[DontGenerate(false)]
public sealed class CarUiDisabledListenerComponent : IComponent {
    public List<ICarUiDisabledListener> value;
}
