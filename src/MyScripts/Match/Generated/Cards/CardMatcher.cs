/// <summary>
/// Supplies cached single-component Entitas matchers for card entities, plus thin wrappers for
/// building composite AllOf and AnyOf matchers. Each static property checks its private backing
/// field. On the first read it builds an AllOf matcher over one index from CardComponentsLookup,
/// attaches that lookup's component-name table and stores the result. Every later read returns that
/// same instance. The backing fields are the only state, each is filled only by its own getter, and
/// the four static methods at the end build a fresh matcher on every call without storing anything.
/// </summary>
public sealed class CardMatcher {

    /// <summary>
    /// Backing field for Active. It stays null until that property is first read, then holds the
    /// built matcher for the life of the program, since nothing in this class clears or replaces
    /// it.
    /// </summary>
    static Entitas.IMatcher<CardEntity> _matcherActive;
    static Entitas.IMatcher<CardEntity> _matcherActiveInScroll;
    static Entitas.IMatcher<CardEntity> _matcherAnyCardFeatureListener;
    static Entitas.IMatcher<CardEntity> _matcherAnyCardFeatureRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherAnyRewardCardResultListener;
    static Entitas.IMatcher<CardEntity> _matcherAnyUnavailableListener;
    static Entitas.IMatcher<CardEntity> _matcherAnyUnavailableRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherAnyUseCandidateListener;
    static Entitas.IMatcher<CardEntity> _matcherAnyUseCandidateRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherAsset;
    static Entitas.IMatcher<CardEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<CardEntity> _matcherBossLevel;
    static Entitas.IMatcher<CardEntity> _matcherCardActiveInScrollListener;
    static Entitas.IMatcher<CardEntity> _matcherCardActiveInScrollRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardActiveListener;
    static Entitas.IMatcher<CardEntity> _matcherCardActiveRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyCardListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyCardRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnySelectedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnySelectedRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnySelectedSnapListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyShellHandlerListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyShellHandlerRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyShopCardHandlerListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyShopCardHandlerRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnySlotHandlerListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnySlotHandlerRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardAnyUiHandlerListener;
    /// <summary>
    /// Backing field for the Card property. Like every field in this block, it has exactly one
    /// writer, the matching getter, so a non-null value here always came from that getter.
    /// </summary>
    static Entitas.IMatcher<CardEntity> _matcherCard;
    static Entitas.IMatcher<CardEntity> _matcherCardCooldown;
    static Entitas.IMatcher<CardEntity> _matcherCardCooldownListener;
    static Entitas.IMatcher<CardEntity> _matcherCardCooldownMax;
    static Entitas.IMatcher<CardEntity> _matcherCardCooldownRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardFeature;
    static Entitas.IMatcher<CardEntity> _matcherCardHandler;
    static Entitas.IMatcher<CardEntity> _matcherCardHandlerRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardLevelListener;
    static Entitas.IMatcher<CardEntity> _matcherCardLevelRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardNewListener;
    static Entitas.IMatcher<CardEntity> _matcherCardNewRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardParentListener;
    static Entitas.IMatcher<CardEntity> _matcherCardPointTargetListener;
    static Entitas.IMatcher<CardEntity> _matcherCardPointTargetRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherCardPositionListener;
    static Entitas.IMatcher<CardEntity> _matcherCardQuantityListener;
    static Entitas.IMatcher<CardEntity> _matcherCardUiHandlerListener;
    static Entitas.IMatcher<CardEntity> _matcherClassEnergyReduced;
    static Entitas.IMatcher<CardEntity> _matcherClassEnergyReducedListener;
    static Entitas.IMatcher<CardEntity> _matcherClassEnergyReducedRemovedListener;
    /// <summary>
    /// Backing field for Destroyed. It follows the same rule as the other fields: it is null before
    /// the first read and non-null and unchanging after it.
    /// </summary>
    static Entitas.IMatcher<CardEntity> _matcherDestroyed;
    static Entitas.IMatcher<CardEntity> _matcherEnergy;
    static Entitas.IMatcher<CardEntity> _matcherEnergyListener;
    static Entitas.IMatcher<CardEntity> _matcherHandler;
    static Entitas.IMatcher<CardEntity> _matcherLevel;
    static Entitas.IMatcher<CardEntity> _matcherLock;
    static Entitas.IMatcher<CardEntity> _matcherLockListener;
    static Entitas.IMatcher<CardEntity> _matcherLockNumber;
    static Entitas.IMatcher<CardEntity> _matcherLockNumberListener;
    static Entitas.IMatcher<CardEntity> _matcherLockRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherNew;
    static Entitas.IMatcher<CardEntity> _matcherParent;
    static Entitas.IMatcher<CardEntity> _matcherPlayerHas;
    static Entitas.IMatcher<CardEntity> _matcherPointTarget;
    static Entitas.IMatcher<CardEntity> _matcherPoolView;
    static Entitas.IMatcher<CardEntity> _matcherPosition;
    static Entitas.IMatcher<CardEntity> _matcherQuantity;
    static Entitas.IMatcher<CardEntity> _matcherRemoveCandidate;
    static Entitas.IMatcher<CardEntity> _matcherRemoveCandidateListener;
    static Entitas.IMatcher<CardEntity> _matcherRemoveCandidateRemovedListener;
    static Entitas.IMatcher<CardEntity> _matcherReplaced;
    static Entitas.IMatcher<CardEntity> _matcherRewardCardBig;
    static Entitas.IMatcher<CardEntity> _matcherRewardCardResult;
    static Entitas.IMatcher<CardEntity> _matcherRewardCardShowFast;
    static Entitas.IMatcher<CardEntity> _matcherRewardCardShowFastListener;
    static Entitas.IMatcher<CardEntity> _matcherSelected;
    static Entitas.IMatcher<CardEntity> _matcherSelectedSnap;
    static Entitas.IMatcher<CardEntity> _matcherShellHandler;
    static Entitas.IMatcher<CardEntity> _matcherShopCardHandler;
    static Entitas.IMatcher<CardEntity> _matcherShowRewardCardInfo;
    static Entitas.IMatcher<CardEntity> _matcherShowRewardCardInfoListener;
    static Entitas.IMatcher<CardEntity> _matcherSlotHandler;
    static Entitas.IMatcher<CardEntity> _matcherUiHandler;
    static Entitas.IMatcher<CardEntity> _matcherUnavailable;
    static Entitas.IMatcher<CardEntity> _matcherUseCandidate;
    /// <summary>
    /// Last backing field. Each field in the block pairs with one property of the same suffix
    /// below, and a new component needs both a field and a getter in this shape.
    /// </summary>
    static Entitas.IMatcher<CardEntity> _matcherView;

    /// <summary>
    /// Matches every card entity that carries the Active component, whatever other components it
    /// also has, because an AllOf test over a single index ignores all the rest.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Active {
        get {
            // The matcher is created lazily, only when the property is first read, so code that
            // never asks for it never allocates it.
            if (_matcherActive == null) {
                // Matcher<CardEntity>.AllOf returns the IAllOfMatcher interface. The cast to the
                // concrete Matcher class is what exposes the componentNames field assigned on the
                // next line.
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Active);
                // The whole name table is attached, not one entry, because the matcher looks names
                // up by component index. With it, printing the matcher shows component names
                // instead of bare index numbers.
                matcher.componentNames = CardComponentsLookup.componentNames;
                // Storing the instance makes later reads skip the branch above. For example, the
                // first read builds and stores the matcher, and the second finds the field
                // non-null and returns that same object.
                _matcherActive = matcher;
            }

            // On the first read this is the matcher just built; afterwards it is the cached one.
            // It is never null here, because the branch above always assigns before falling
            // through.
            return _matcherActive;
        }
    }

    /// <summary>
    /// Matches entities with ActiveInScroll. This index is separate from Active, so an entity
    /// holding only Active is not matched here, and the reverse also holds.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> ActiveInScroll {
        get {
            if (_matcherActiveInScroll == null) {
                // The index comes from CardComponentsLookup. The matcher stores only this integer
                // and tests entities by it, not by component type.
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ActiveInScroll);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherActiveInScroll = matcher;
            }

            return _matcherActiveInScroll;
        }
    }

    /// <summary>
    /// Covers the AnyCardFeatureListener index only. Entities holding just the
    /// AnyCardFeatureRemovedListener component fall outside it, since that index has its own
    /// property below.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AnyCardFeatureListener {
        get {
            if (_matcherAnyCardFeatureListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyCardFeatureListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyCardFeatureListener = matcher;
            }

            return _matcherAnyCardFeatureListener;
        }
    }

    /// <summary>
    /// Separate from the listener matcher above. To select entities with either of the two
    /// components, pass both properties to the AnyOf(matchers) overload at the end of the class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AnyCardFeatureRemovedListener {
        get {
            if (_matcherAnyCardFeatureRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyCardFeatureRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyCardFeatureRemovedListener = matcher;
            }

            return _matcherAnyCardFeatureRemovedListener;
        }
    }

    /// <summary>
    /// No Removed counterpart to this listener matcher appears in this class, unlike several
    /// neighbouring listener matchers.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AnyRewardCardResultListener {
        get {
            if (_matcherAnyRewardCardResultListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyRewardCardResultListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyRewardCardResultListener = matcher;
            }

            return _matcherAnyRewardCardResultListener;
        }
    }

    /// <summary>
    /// Same lazy pattern. The AnyUnavailable listener pair and the plain Unavailable matcher
    /// further down are three distinct indices.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AnyUnavailableListener {
        get {
            if (_matcherAnyUnavailableListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyUnavailableListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyUnavailableListener = matcher;
            }

            return _matcherAnyUnavailableListener;
        }
    }

    /// <summary>
    /// Removed-listener counterpart of the matcher above. An entity can hold this component without
    /// the listener one and is then matched here only.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AnyUnavailableRemovedListener {
        get {
            if (_matcherAnyUnavailableRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyUnavailableRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyUnavailableRemovedListener = matcher;
            }

            return _matcherAnyUnavailableRemovedListener;
        }
    }

    /// <summary>
    /// Pairs with AnyUseCandidateRemovedListener below. Both are distinct from the plain
    /// UseCandidate matcher near the end of the class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AnyUseCandidateListener {
        get {
            if (_matcherAnyUseCandidateListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyUseCandidateListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyUseCandidateListener = matcher;
            }

            return _matcherAnyUseCandidateListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> AnyUseCandidateRemovedListener {
        get {
            if (_matcherAnyUseCandidateRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AnyUseCandidateRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAnyUseCandidateRemovedListener = matcher;
            }

            return _matcherAnyUseCandidateRemovedListener;
        }
    }

    /// <summary>
    /// Matches entities with Asset. AssetLoaded below is its own index, so an entity can satisfy
    /// one of these matchers without the other; AllOf(CardMatcher.Asset, CardMatcher.AssetLoaded)
    /// requires both.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Asset);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Built on the first read only. Reads after that, from any caller, get the instance stored in
    /// _matcherAssetLoaded.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.AssetLoaded);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// A single-index matcher. Level further down uses a different index, so entities tagged with
    /// one are not found through the other.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> BossLevel {
        get {
            if (_matcherBossLevel == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.BossLevel);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherBossLevel = matcher;
            }

            return _matcherBossLevel;
        }
    }

    /// <summary>
    /// The ActiveInScroll listener has its own index, distinct from ActiveInScroll itself. Finding
    /// entities that carry both takes a composite built with AllOf.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardActiveInScrollListener {
        get {
            if (_matcherCardActiveInScrollListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardActiveInScrollListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardActiveInScrollListener = matcher;
            }

            return _matcherCardActiveInScrollListener;
        }
    }

    /// <summary>
    /// Counterpart of the listener matcher above. Each of the two is cached independently, so
    /// reading one never builds the other.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardActiveInScrollRemovedListener {
        get {
            if (_matcherCardActiveInScrollRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardActiveInScrollRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardActiveInScrollRemovedListener = matcher;
            }

            return _matcherCardActiveInScrollRemovedListener;
        }
    }

    /// <summary>
    /// The Listener and RemovedListener variants each get their own matcher. A caller that wants
    /// entities holding either one must combine them with AnyOf.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardActiveListener {
        get {
            if (_matcherCardActiveListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardActiveListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardActiveListener = matcher;
            }

            return _matcherCardActiveListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardActiveRemovedListener {
        get {
            if (_matcherCardActiveRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardActiveRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardActiveRemovedListener = matcher;
            }

            return _matcherCardActiveRemovedListener;
        }
    }

    /// <summary>
    /// Matches the CardAnyCardListener index. Its Removed counterpart follows, and neither overlaps
    /// with the plain Card matcher.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnyCardListener {
        get {
            if (_matcherCardAnyCardListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyCardListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyCardListener = matcher;
            }

            return _matcherCardAnyCardListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardAnyCardRemovedListener {
        get {
            if (_matcherCardAnyCardRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyCardRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyCardRemovedListener = matcher;
            }

            return _matcherCardAnyCardRemovedListener;
        }
    }

    /// <summary>
    /// Of the three CardAnySelected matchers, this one and the Snap variant use distinct indices.
    /// The Snap variant has no Removed counterpart in this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnySelectedListener {
        get {
            if (_matcherCardAnySelectedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnySelectedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnySelectedListener = matcher;
            }

            return _matcherCardAnySelectedListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardAnySelectedRemovedListener {
        get {
            if (_matcherCardAnySelectedRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnySelectedRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnySelectedRemovedListener = matcher;
            }

            return _matcherCardAnySelectedRemovedListener;
        }
    }

    /// <summary>
    /// No CardAnySelectedSnapRemovedListener matcher sits beside this one, so removal-side
    /// listeners for SelectedSnap are not reachable through this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnySelectedSnapListener {
        get {
            if (_matcherCardAnySelectedSnapListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnySelectedSnapListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnySelectedSnapListener = matcher;
            }

            return _matcherCardAnySelectedSnapListener;
        }
    }

    /// <summary>
    /// First of the handler-listener pairs (shell, shop card, slot). Each pair has its own two
    /// indices and its own two cached fields.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnyShellHandlerListener {
        get {
            if (_matcherCardAnyShellHandlerListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyShellHandlerListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyShellHandlerListener = matcher;
            }

            return _matcherCardAnyShellHandlerListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardAnyShellHandlerRemovedListener {
        get {
            if (_matcherCardAnyShellHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyShellHandlerRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyShellHandlerRemovedListener = matcher;
            }

            return _matcherCardAnyShellHandlerRemovedListener;
        }
    }

    /// <summary>
    /// Covers the shop-card handler listener. The plain ShopCardHandler matcher near the end uses a
    /// different index.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnyShopCardHandlerListener {
        get {
            if (_matcherCardAnyShopCardHandlerListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyShopCardHandlerListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyShopCardHandlerListener = matcher;
            }

            return _matcherCardAnyShopCardHandlerListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardAnyShopCardHandlerRemovedListener {
        get {
            if (_matcherCardAnyShopCardHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyShopCardHandlerRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyShopCardHandlerRemovedListener = matcher;
            }

            return _matcherCardAnyShopCardHandlerRemovedListener;
        }
    }

    /// <summary>
    /// Slot-handler listener matcher. Its Removed counterpart directly below is cached in its own
    /// field.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnySlotHandlerListener {
        get {
            if (_matcherCardAnySlotHandlerListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnySlotHandlerListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnySlotHandlerListener = matcher;
            }

            return _matcherCardAnySlotHandlerListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardAnySlotHandlerRemovedListener {
        get {
            if (_matcherCardAnySlotHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnySlotHandlerRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnySlotHandlerRemovedListener = matcher;
            }

            return _matcherCardAnySlotHandlerRemovedListener;
        }
    }

    /// <summary>
    /// Unlike the shell, shop-card and slot handler listeners, this UI-handler listener has no
    /// Removed counterpart property in this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardAnyUiHandlerListener {
        get {
            if (_matcherCardAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardAnyUiHandlerListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardAnyUiHandlerListener = matcher;
            }

            return _matcherCardAnyUiHandlerListener;
        }
    }

    /// <summary>
    /// Selects on the single Card component index. An entity of type CardEntity that lacks that
    /// component is not matched, so this is not a way to get every entity in the card context.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Card {
        get {
            if (_matcherCard == null) {
                // CardComponentsLookup.Card is the integer slot of the Card component. The class
                // name CardMatcher plays no part in which entities match.
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Card);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCard = matcher;
            }

            return _matcherCard;
        }
    }

    /// <summary>
    /// CardCooldown and CardCooldownMax are separate indices. An entity holding a CardCooldown
    /// component but no CardCooldownMax matches this property and not that one.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardCooldown {
        get {
            if (_matcherCardCooldown == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardCooldown);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardCooldown = matcher;
            }

            return _matcherCardCooldown;
        }
    }

    /// <summary>
    /// Listener matcher for cooldown. Its Removed counterpart is further down, after
    /// CardCooldownMax, because the properties appear in alphabetical order.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardCooldownListener {
        get {
            if (_matcherCardCooldownListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardCooldownListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardCooldownListener = matcher;
            }

            return _matcherCardCooldownListener;
        }
    }

    /// <summary>
    /// To work with entities that have both a current and a maximum cooldown, combine this with
    /// CardCooldown through AllOf(matchers) rather than relying on either alone.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardCooldownMax {
        get {
            if (_matcherCardCooldownMax == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardCooldownMax);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardCooldownMax = matcher;
            }

            return _matcherCardCooldownMax;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardCooldownRemovedListener {
        get {
            if (_matcherCardCooldownRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardCooldownRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardCooldownRemovedListener = matcher;
            }

            return _matcherCardCooldownRemovedListener;
        }
    }

    /// <summary>
    /// Matches the CardFeature index. The AnyCardFeature listener matchers near the top use
    /// different indices and do not include entities holding only CardFeature.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardFeature {
        get {
            if (_matcherCardFeature == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardFeature);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardFeature = matcher;
            }

            return _matcherCardFeature;
        }
    }

    /// <summary>
    /// CardHandler has a RemovedListener matcher below but no plain CardHandlerListener matcher in
    /// this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardHandler {
        get {
            if (_matcherCardHandler == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardHandler);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardHandler = matcher;
            }

            return _matcherCardHandler;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardHandlerRemovedListener {
        get {
            if (_matcherCardHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardHandlerRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardHandlerRemovedListener = matcher;
            }

            return _matcherCardHandlerRemovedListener;
        }
    }

    /// <summary>
    /// The card level listener pair uses its own indices. The Level and BossLevel matchers are
    /// unaffected by whether an entity holds these listener components.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardLevelListener {
        get {
            if (_matcherCardLevelListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardLevelListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardLevelListener = matcher;
            }

            return _matcherCardLevelListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardLevelRemovedListener {
        get {
            if (_matcherCardLevelRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardLevelRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardLevelRemovedListener = matcher;
            }

            return _matcherCardLevelRemovedListener;
        }
    }

    /// <summary>
    /// Pairs with CardNewRemovedListener below. Neither overlaps with the New matcher further down.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardNewListener {
        get {
            if (_matcherCardNewListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardNewListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardNewListener = matcher;
            }

            return _matcherCardNewListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardNewRemovedListener {
        get {
            if (_matcherCardNewRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardNewRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardNewRemovedListener = matcher;
            }

            return _matcherCardNewRemovedListener;
        }
    }

    /// <summary>
    /// Listener for the parent relation, with no Removed counterpart here. The Parent matcher below
    /// uses a different index.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardParentListener {
        get {
            if (_matcherCardParentListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardParentListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardParentListener = matcher;
            }

            return _matcherCardParentListener;
        }
    }

    /// <summary>
    /// Point-target listener. This one does have a Removed counterpart directly below, cached
    /// separately.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardPointTargetListener {
        get {
            if (_matcherCardPointTargetListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardPointTargetListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardPointTargetListener = matcher;
            }

            return _matcherCardPointTargetListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> CardPointTargetRemovedListener {
        get {
            if (_matcherCardPointTargetRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardPointTargetRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardPointTargetRemovedListener = matcher;
            }

            return _matcherCardPointTargetRemovedListener;
        }
    }

    /// <summary>
    /// Position listener with no Removed counterpart in this class. Entities holding the Position
    /// component alone are matched only by the Position property.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardPositionListener {
        get {
            if (_matcherCardPositionListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardPositionListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardPositionListener = matcher;
            }

            return _matcherCardPositionListener;
        }
    }

    /// <summary>
    /// Quantity listener, again without a Removed counterpart. The Quantity matcher below selects
    /// on the component itself.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardQuantityListener {
        get {
            if (_matcherCardQuantityListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardQuantityListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardQuantityListener = matcher;
            }

            return _matcherCardQuantityListener;
        }
    }

    /// <summary>
    /// UI-handler listener for a single card. CardAnyUiHandlerListener above is a different index,
    /// so an entity holding only that one is not matched here.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> CardUiHandlerListener {
        get {
            if (_matcherCardUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.CardUiHandlerListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherCardUiHandlerListener = matcher;
            }

            return _matcherCardUiHandlerListener;
        }
    }

    /// <summary>
    /// ClassEnergyReduced is separate from Energy, so an entity carrying Energy without this
    /// component is not selected.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> ClassEnergyReduced {
        get {
            if (_matcherClassEnergyReduced == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ClassEnergyReduced);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherClassEnergyReduced = matcher;
            }

            return _matcherClassEnergyReduced;
        }
    }

    /// <summary>
    /// The listener and removed-listener pair for ClassEnergyReduced sit here, each in its own
    /// field.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> ClassEnergyReducedListener {
        get {
            if (_matcherClassEnergyReducedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ClassEnergyReducedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherClassEnergyReducedListener = matcher;
            }

            return _matcherClassEnergyReducedListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> ClassEnergyReducedRemovedListener {
        get {
            if (_matcherClassEnergyReducedRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ClassEnergyReducedRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherClassEnergyReducedRemovedListener = matcher;
            }

            return _matcherClassEnergyReducedRemovedListener;
        }
    }

    /// <summary>
    /// Reading this property only builds a description of a condition and does not touch or remove
    /// any entity. To exclude entities carrying Destroyed, chain NoneOf with this matcher onto a
    /// composite from AllOf.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                // The Destroyed index is tested like any other; being a flag-style component does
                // not change how the matcher checks it.
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Destroyed);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Matches entities with Energy. EnergyListener below has no Removed counterpart in this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Energy {
        get {
            if (_matcherEnergy == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Energy);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherEnergy = matcher;
            }

            return _matcherEnergy;
        }
    }

    /// <summary>
    /// Listener matcher for Energy, cached in its own field and built independently of the Energy
    /// matcher above.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> EnergyListener {
        get {
            if (_matcherEnergyListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.EnergyListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherEnergyListener = matcher;
            }

            return _matcherEnergyListener;
        }
    }

    /// <summary>
    /// Handler is its own index, separate from CardHandler, ShellHandler, ShopCardHandler,
    /// SlotHandler and UiHandler. None of those matchers includes entities that carry only Handler.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Handler {
        get {
            if (_matcherHandler == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Handler);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherHandler = matcher;
            }

            return _matcherHandler;
        }
    }

    /// <summary>
    /// Matches entities with Level. AllOf(CardMatcher.Level, CardMatcher.BossLevel) narrows to
    /// entities holding both, and AnyOf over the same two accepts either.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Level {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Level);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    /// <summary>
    /// Lock and LockNumber are distinct indices. This matcher ignores whether LockNumber is
    /// present.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Lock {
        get {
            if (_matcherLock == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Lock);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherLock = matcher;
            }

            return _matcherLock;
        }
    }

    /// <summary>
    /// Lock listener. LockRemovedListener appears later, after LockNumber and LockNumberListener,
    /// because of alphabetical ordering.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> LockListener {
        get {
            if (_matcherLockListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.LockListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherLockListener = matcher;
            }

            return _matcherLockListener;
        }
    }

    /// <summary>
    /// Matches entities with LockNumber regardless of Lock. Combine the two through AllOf when a
    /// locked entity with a number is needed.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> LockNumber {
        get {
            if (_matcherLockNumber == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.LockNumber);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherLockNumber = matcher;
            }

            return _matcherLockNumber;
        }
    }

    public static Entitas.IMatcher<CardEntity> LockNumberListener {
        get {
            if (_matcherLockNumberListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.LockNumberListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherLockNumberListener = matcher;
            }

            return _matcherLockNumberListener;
        }
    }

    /// <summary>
    /// Removed-listener matcher for Lock, the last of the three lock-related listener matchers in
    /// this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> LockRemovedListener {
        get {
            if (_matcherLockRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.LockRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherLockRemovedListener = matcher;
            }

            return _matcherLockRemovedListener;
        }
    }

    /// <summary>
    /// The CardNewListener and CardNewRemovedListener components use their own indices, so this
    /// matcher does not pick up entities that hold only those listener components.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> New {
        get {
            if (_matcherNew == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.New);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherNew = matcher;
            }

            return _matcherNew;
        }
    }

    /// <summary>
    /// Matches entities with Parent. It is independent of CardParentListener above.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Parent);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Single-index matcher for PlayerHas. Like every property here, its first read costs one
    /// allocation and later reads cost only the null check.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> PlayerHas {
        get {
            if (_matcherPlayerHas == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.PlayerHas);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherPlayerHas = matcher;
            }

            return _matcherPlayerHas;
        }
    }

    public static Entitas.IMatcher<CardEntity> PointTarget {
        get {
            if (_matcherPointTarget == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.PointTarget);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherPointTarget = matcher;
            }

            return _matcherPointTarget;
        }
    }

    /// <summary>
    /// PoolView and View are distinct indices, so an entity holding View alone is not matched here.
    /// AnyOf(CardMatcher.PoolView, CardMatcher.View) covers both.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.PoolView);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Matches entities with Position. It is independent of CardPositionListener, which has its own
    /// index and field.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Position);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Matches entities with Quantity. Whether CardQuantityListener is present does not affect the
    /// result.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Quantity {
        get {
            if (_matcherQuantity == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Quantity);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherQuantity = matcher;
            }

            return _matcherQuantity;
        }
    }

    /// <summary>
    /// RemoveCandidate has a listener and a removed-listener matcher directly below, each cached on
    /// its own.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> RemoveCandidate {
        get {
            if (_matcherRemoveCandidate == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RemoveCandidate);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRemoveCandidate = matcher;
            }

            return _matcherRemoveCandidate;
        }
    }

    public static Entitas.IMatcher<CardEntity> RemoveCandidateListener {
        get {
            if (_matcherRemoveCandidateListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RemoveCandidateListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRemoveCandidateListener = matcher;
            }

            return _matcherRemoveCandidateListener;
        }
    }

    public static Entitas.IMatcher<CardEntity> RemoveCandidateRemovedListener {
        get {
            if (_matcherRemoveCandidateRemovedListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RemoveCandidateRemovedListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRemoveCandidateRemovedListener = matcher;
            }

            return _matcherRemoveCandidateRemovedListener;
        }
    }

    /// <summary>
    /// Matches entities with Replaced. Like the other single-index matchers, it can be used with a
    /// context's GetGroup or inside a composite.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Replaced {
        get {
            if (_matcherReplaced == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Replaced);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherReplaced = matcher;
            }

            return _matcherReplaced;
        }
    }

    /// <summary>
    /// RewardCardBig, RewardCardResult and RewardCardShowFast are three separate indices, and each
    /// property here tests exactly one of them.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> RewardCardBig {
        get {
            if (_matcherRewardCardBig == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RewardCardBig);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRewardCardBig = matcher;
            }

            return _matcherRewardCardBig;
        }
    }

    /// <summary>
    /// Matches entities with RewardCardResult. The AnyRewardCardResultListener matcher near the top
    /// uses a different index.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> RewardCardResult {
        get {
            if (_matcherRewardCardResult == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RewardCardResult);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRewardCardResult = matcher;
            }

            return _matcherRewardCardResult;
        }
    }

    /// <summary>
    /// Paired with RewardCardShowFastListener below. That listener has no Removed counterpart in
    /// this class.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> RewardCardShowFast {
        get {
            if (_matcherRewardCardShowFast == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RewardCardShowFast);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRewardCardShowFast = matcher;
            }

            return _matcherRewardCardShowFast;
        }
    }

    public static Entitas.IMatcher<CardEntity> RewardCardShowFastListener {
        get {
            if (_matcherRewardCardShowFastListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.RewardCardShowFastListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherRewardCardShowFastListener = matcher;
            }

            return _matcherRewardCardShowFastListener;
        }
    }

    /// <summary>
    /// Selected and SelectedSnap are distinct. An entity with only SelectedSnap is not matched
    /// here.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Selected);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    /// <summary>
    /// SelectedSnap matcher. Its listener form is CardAnySelectedSnapListener above.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> SelectedSnap {
        get {
            if (_matcherSelectedSnap == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.SelectedSnap);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherSelectedSnap = matcher;
            }

            return _matcherSelectedSnap;
        }
    }

    /// <summary>
    /// ShellHandler, ShopCardHandler, SlotHandler and UiHandler follow, each cached in its own
    /// field, and none includes the plain Handler index.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> ShellHandler {
        get {
            if (_matcherShellHandler == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ShellHandler);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherShellHandler = matcher;
            }

            return _matcherShellHandler;
        }
    }

    public static Entitas.IMatcher<CardEntity> ShopCardHandler {
        get {
            if (_matcherShopCardHandler == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ShopCardHandler);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherShopCardHandler = matcher;
            }

            return _matcherShopCardHandler;
        }
    }

    /// <summary>
    /// ShowRewardCardInfo and its listener below are separate indices, so holding one does not make
    /// an entity match the other.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> ShowRewardCardInfo {
        get {
            if (_matcherShowRewardCardInfo == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ShowRewardCardInfo);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherShowRewardCardInfo = matcher;
            }

            return _matcherShowRewardCardInfo;
        }
    }

    public static Entitas.IMatcher<CardEntity> ShowRewardCardInfoListener {
        get {
            if (_matcherShowRewardCardInfoListener == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.ShowRewardCardInfoListener);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherShowRewardCardInfoListener = matcher;
            }

            return _matcherShowRewardCardInfoListener;
        }
    }

    /// <summary>
    /// Slot-handler matcher, independent of the slot handler listener pair above.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> SlotHandler {
        get {
            if (_matcherSlotHandler == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.SlotHandler);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherSlotHandler = matcher;
            }

            return _matcherSlotHandler;
        }
    }

    public static Entitas.IMatcher<CardEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.UiHandler);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    /// <summary>
    /// Matches entities with Unavailable. The AnyUnavailable listener matchers near the top are
    /// separate indices.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> Unavailable {
        get {
            if (_matcherUnavailable == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.Unavailable);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherUnavailable = matcher;
            }

            return _matcherUnavailable;
        }
    }

    /// <summary>
    /// UseCandidate is matched on its own index. The AnyUseCandidate listener pair uses other
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> UseCandidate {
        get {
            if (_matcherUseCandidate == null) {
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.UseCandidate);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherUseCandidate = matcher;
            }

            return _matcherUseCandidate;
        }
    }

    /// <summary>
    /// Last cached property. Every property above follows this same build-once, return-after shape,
    /// backed by one field.
    /// </summary>
    public static Entitas.IMatcher<CardEntity> View {
        get {
            if (_matcherView == null) {
                // As in each getter, the cast is needed only for the componentNames assignment.
                // The AllOf call itself already yields a usable matcher.
                var matcher = (Entitas.Matcher<CardEntity>)Entitas.Matcher<CardEntity>.AllOf(CardComponentsLookup.View);
                matcher.componentNames = CardComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds an all-of matcher over the given indices, which an entity satisfies only when it has
    /// every one. For example, AllOf(CardComponentsLookup.Card, CardComponentsLookup.Level) skips
    /// an entity holding Card but not Level. Unlike the properties above, this wrapper neither
    /// caches the result nor sets componentNames itself.
    /// </summary>
    public static Entitas.IAllOfMatcher<CardEntity> AllOf(params int[] indices) {
        // Delegates straight to the Entitas factory. The returned IAllOfMatcher can be narrowed
        // further by chaining AnyOf or NoneOf onto it.
        return Entitas.Matcher<CardEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as the cached properties of this class, into one all-of
    /// matcher over their indices. For example, AllOf(CardMatcher.Lock, CardMatcher.LockNumber)
    /// matches only entities holding both components.
    /// </summary>
    public static Entitas.IAllOfMatcher<CardEntity> AllOf(params Entitas.IMatcher<CardEntity>[] matchers) {
        // The factory creates a new matcher on each call, so a caller that uses a composite
        // repeatedly can keep its own reference instead of rebuilding it.
        return Entitas.Matcher<CardEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher that an entity satisfies when it has at least one of the listed indices.
    /// AnyOf(CardComponentsLookup.Lock, CardComponentsLookup.Unavailable) accepts an entity with
    /// Lock only, Unavailable only, or both, and rejects one with neither.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CardEntity> AnyOf(params int[] indices) {
        // The IAnyOfMatcher result can still take a NoneOf clause, for example to drop entities
        // that also carry Destroyed.
        return Entitas.Matcher<CardEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Runs the same any-of test, but takes its indices from existing matchers.
    /// AnyOf(CardMatcher.Selected, CardMatcher.SelectedSnap) accepts an entity carrying either
    /// component.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CardEntity> AnyOf(params Entitas.IMatcher<CardEntity>[] matchers) {
        // Returns the factory result directly and stores nothing, so unlike the properties the
        // result is never shared between calls.
        return Entitas.Matcher<CardEntity>.AnyOf(matchers);
    }
}
