/// <summary>
/// Supplies matchers that select Slot entities by component index. Each single-component property
/// builds an Entitas AllOf matcher for one SlotComponentsLookup index on first read. It then
/// attaches the Slot names table so the matcher can print names instead of numbers, and caches the
/// result in a static field so later reads return the same instance. The AllOf and AnyOf methods at
/// the end combine indices or matchers and pass them straight to Entitas.Matcher without attaching
/// names. SlotContext reads Selected to find its selected entity.
/// </summary>
public sealed class SlotMatcher {
    /// <summary>
    /// Each field caches the matcher of the property with the matching name and stays null until
    /// that property is first read.
    /// </summary>
    static Entitas.IMatcher<SlotEntity> _matcherAnyLaunchedListener;
    static Entitas.IMatcher<SlotEntity> _matcherAnySlotListener;
    static Entitas.IMatcher<SlotEntity> _matcherAnySlotRemovedListener;
    static Entitas.IMatcher<SlotEntity> _matcherAsset;
    static Entitas.IMatcher<SlotEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<SlotEntity> _matcherCharacterDance;
    static Entitas.IMatcher<SlotEntity> _matcherCharacterDanceRemovedListener;
    static Entitas.IMatcher<SlotEntity> _matcherDestroyed;
    static Entitas.IMatcher<SlotEntity> _matcherLaunched;
    static Entitas.IMatcher<SlotEntity> _matcherNew;
    static Entitas.IMatcher<SlotEntity> _matcherParent;
    static Entitas.IMatcher<SlotEntity> _matcherPoolView;
    static Entitas.IMatcher<SlotEntity> _matcherReplaced;
    static Entitas.IMatcher<SlotEntity> _matcherSelected;
    static Entitas.IMatcher<SlotEntity> _matcherSlotAnySelectedListener;
    static Entitas.IMatcher<SlotEntity> _matcherSlotAnySelectedRemovedListener;
    static Entitas.IMatcher<SlotEntity> _matcherSlot;
    static Entitas.IMatcher<SlotEntity> _matcherSlotNewListener;
    static Entitas.IMatcher<SlotEntity> _matcherSlotNewRemovedListener;
    static Entitas.IMatcher<SlotEntity> _matcherSlotParentListener;
    static Entitas.IMatcher<SlotEntity> _matcherView;

    /// <summary>
    /// Matches entities holding index 0. Every other property repeats this body with a different
    /// index and field.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> AnyLaunchedListener {
        get {
            // A null field means the matcher has not been built yet; after the first read the same
            // object is returned, so every caller shares one matcher.
            if (_matcherAnyLaunchedListener == null) {
                // The cast to the concrete Entitas.Matcher is needed because AllOf returns an
                // interface type, and componentNames is set through the class.
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.AnyLaunchedListener);
                // Without the names table, the matcher could only describe itself by raw numbers
                // such as 0, rather than by "AnyLaunchedListener".
                matcher.componentNames = SlotComponentsLookup.componentNames;
                // The field is assigned only after the names are set, so a cached matcher always
                // carries them.
                _matcherAnyLaunchedListener = matcher;
            }

            return _matcherAnyLaunchedListener;
        }
    }

    /// <summary>
    /// Matches index 1, AnySlotListener, using the same build-once-and-cache steps as
    /// AnyLaunchedListener.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> AnySlotListener {
        get {
            if (_matcherAnySlotListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.AnySlotListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherAnySlotListener = matcher;
            }

            return _matcherAnySlotListener;
        }
    }

    /// <summary>
    /// Index 2, AnySlotRemovedListener. The matcher tests only whether the component is present,
    /// not what it holds.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> AnySlotRemovedListener {
        get {
            if (_matcherAnySlotRemovedListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.AnySlotRemovedListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherAnySlotRemovedListener = matcher;
            }

            return _matcherAnySlotRemovedListener;
        }
    }

    /// <summary>
    /// Index 3, Asset. An entity that also holds AssetLoaded (4) still matches, because AllOf
    /// requires the listed index and ignores any others.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Asset);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Index 4, AssetLoaded. To require both Asset and AssetLoaded, use AllOf(SlotMatcher.Asset,
    /// SlotMatcher.AssetLoaded) instead of this single-index matcher.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.AssetLoaded);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// Index 5, CharacterDance. Like every property here, it is built lazily, so nothing is
    /// allocated until its first read.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> CharacterDance {
        get {
            if (_matcherCharacterDance == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.CharacterDance);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherCharacterDance = matcher;
            }

            return _matcherCharacterDance;
        }
    }

    /// <summary>
    /// Index 6, CharacterDanceRemovedListener. Its index is separate from CharacterDance (5), so an
    /// entity holding only one of the two is selected by only one of these matchers.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> CharacterDanceRemovedListener {
        get {
            if (_matcherCharacterDanceRemovedListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.CharacterDanceRemovedListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherCharacterDanceRemovedListener = matcher;
            }

            return _matcherCharacterDanceRemovedListener;
        }
    }

    /// <summary>
    /// Index 7, Destroyed, which pairs with typeof(DestroyedComponent) at position 7 of the lookup
    /// table.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Destroyed);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Index 8, Launched. It is separate from the listener at index 0, so this matcher does not
    /// select entities that only hold AnyLaunchedListener.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Launched {
        get {
            if (_matcherLaunched == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Launched);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherLaunched = matcher;
            }

            return _matcherLaunched;
        }
    }

    /// <summary>
    /// Index 9, New. Once built, the static field keeps this matcher for the rest of the program's
    /// run.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> New {
        get {
            if (_matcherNew == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.New);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherNew = matcher;
            }

            return _matcherNew;
        }
    }

    /// <summary>
    /// Index 10, Parent, matched by presence alone, like the rest.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Parent);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Index 11, PoolView.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.PoolView);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Index 12, Replaced.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Replaced {
        get {
            if (_matcherReplaced == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Replaced);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherReplaced = matcher;
            }

            return _matcherReplaced;
        }
    }

    /// <summary>
    /// Index 13, Selected. SlotContext groups on this matcher and asks for a single entity, so a
    /// second entity holding Selected makes that lookup fail.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Selected);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    /// <summary>
    /// Index 14, SlotAnySelectedListener, a separate component from Selected (13).
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> SlotAnySelectedListener {
        get {
            if (_matcherSlotAnySelectedListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.SlotAnySelectedListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSlotAnySelectedListener = matcher;
            }

            return _matcherSlotAnySelectedListener;
        }
    }

    /// <summary>
    /// Index 15, SlotAnySelectedRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> SlotAnySelectedRemovedListener {
        get {
            if (_matcherSlotAnySelectedRemovedListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.SlotAnySelectedRemovedListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSlotAnySelectedRemovedListener = matcher;
            }

            return _matcherSlotAnySelectedRemovedListener;
        }
    }

    /// <summary>
    /// Index 16, Slot. It comes after the two SlotAnySelected entries, so read the constant rather
    /// than guessing its position from the name.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> Slot {
        get {
            if (_matcherSlot == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.Slot);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSlot = matcher;
            }

            return _matcherSlot;
        }
    }

    /// <summary>
    /// Index 17, SlotNewListener.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> SlotNewListener {
        get {
            if (_matcherSlotNewListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.SlotNewListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSlotNewListener = matcher;
            }

            return _matcherSlotNewListener;
        }
    }

    /// <summary>
    /// Index 18, SlotNewRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> SlotNewRemovedListener {
        get {
            if (_matcherSlotNewRemovedListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.SlotNewRemovedListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSlotNewRemovedListener = matcher;
            }

            return _matcherSlotNewRemovedListener;
        }
    }

    /// <summary>
    /// Index 19, SlotParentListener.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> SlotParentListener {
        get {
            if (_matcherSlotParentListener == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.SlotParentListener);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherSlotParentListener = matcher;
            }

            return _matcherSlotParentListener;
        }
    }

    /// <summary>
    /// Index 20, View, the last index. The count of 21 in SlotContext is this plus one.
    /// </summary>
    public static Entitas.IMatcher<SlotEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<SlotEntity>) Entitas.Matcher<SlotEntity>.AllOf(SlotComponentsLookup.View);
                matcher.componentNames = SlotComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Passes the indices straight to Entitas, so the result carries no names table. For example,
    /// AllOf(SlotComponentsLookup.Asset, SlotComponentsLookup.AssetLoaded) matches entities holding
    /// both 3 and 4.
    /// </summary>
    public static Entitas.IAllOfMatcher<SlotEntity> AllOf(params int[] indices)
    {
        return Entitas.Matcher<SlotEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers; AllOf(SlotMatcher.Asset, SlotMatcher.View), for instance,
    /// selects entities holding both index 3 and index 20.
    /// </summary>
    public static Entitas.IAllOfMatcher<SlotEntity> AllOf(params Entitas.IMatcher<SlotEntity>[] matchers)
    {
        return Entitas.Matcher<SlotEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one listed index. AnyOf(SlotComponentsLookup.New,
    /// SlotComponentsLookup.Replaced) selects entities with 9, 12 or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<SlotEntity> AnyOf(params int[] indices)
    {
        return Entitas.Matcher<SlotEntity>.AnyOf(indices);
    }

    /// <summary>
    /// The matcher form of AnyOf. AnyOf(SlotMatcher.New, SlotMatcher.Replaced) gives the same
    /// 9-or-12 test.
    /// </summary>
    public static Entitas.IAnyOfMatcher<SlotEntity> AnyOf(params Entitas.IMatcher<SlotEntity>[] matchers)
    {
        return Entitas.Matcher<SlotEntity>.AnyOf(matchers);
    }
}
