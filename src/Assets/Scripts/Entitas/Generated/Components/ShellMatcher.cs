/// <summary>
/// Supplies one cached matcher for each component index of Shell entities, plus helpers that build
/// compound AllOf and AnyOf matchers. Each property builds its matcher on first read from the one
/// index it passes to AllOf, attaches the shared ShellComponentsLookup name table, stores the
/// result in its own static field and returns that object from then on. The indices run from 0 to
/// 49, fifty in all, the same count ShellContext passes to its base constructor. ShellContext reads
/// EmptyShells, NewShell, Selected and SelectedSnap to find its one-entity groups.
/// </summary>
public sealed class ShellMatcher {

    /// <summary>
    /// Matches Shell entities that hold component index 0. The first read finds the static field
    /// null, then creates and stores the matcher, and every later read returns that same object.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AnyEmptyShellsListener {
        get {
            // A null field means this is the first access; nothing in this class clears the field
            // afterwards, so the matcher lasts for the rest of the program.
            if (_matcherAnyEmptyShellsListener == null) {
                // AllOf returns the interface type, and the cast to the concrete Matcher class is
                // what exposes the componentNames field set on the next line. With a single index,
                // AllOf(0) matches any entity that has component 0, whatever else it holds.
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(0);
                // The name table lets the matcher's text form print a component name instead of
                // the bare index 0; all fifty matchers here refer to this same table.
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAnyEmptyShellsListener = matcher;
            }

            return _matcherAnyEmptyShellsListener;
        }
    }

    /// <summary>
    /// Cache behind AnyEmptyShellsListener; being static, it is shared by every ShellContext in the
    /// process.
    /// </summary>
    static Entitas.IMatcher<ShellEntity> _matcherAnyEmptyShellsListener;

    /// <summary>
    /// Index 1, built the same way. Only the index and the cache field differ from property to
    /// property, so a copied block needs both changed.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AnyEmptyShellsRemovedListener {
        get {
            if (_matcherAnyEmptyShellsRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(1);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAnyEmptyShellsRemovedListener = matcher;
            }

            return _matcherAnyEmptyShellsRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAnyEmptyShellsRemovedListener;

    /// <summary>
    /// Index 2. Two reads of this property return the identical instance, so reference comparisons
    /// between them hold.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AnyNewShellListener {
        get {
            if (_matcherAnyNewShellListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(2);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAnyNewShellListener = matcher;
            }

            return _matcherAnyNewShellListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAnyNewShellListener;

    /// <summary>
    /// Index 3. An entity holding both 2 and 3 satisfies this matcher and AnyNewShellListener
    /// alike, because each checks only its own index.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AnyNewShellRemovedListener {
        get {
            if (_matcherAnyNewShellRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(3);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAnyNewShellRemovedListener = matcher;
            }

            return _matcherAnyNewShellRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAnyNewShellRemovedListener;

    /// <summary>
    /// Index 4. A one-index matcher ignores every other component, so a group built from it changes
    /// only when component 4 is added to or removed from an entity.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AnyShellListener {
        get {
            if (_matcherAnyShellListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(4);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAnyShellListener = matcher;
            }

            return _matcherAnyShellListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAnyShellListener;

    /// <summary>
    /// Index 5. When this matcher is printed, the name it shows is entry 5 of
    /// ShellComponentsLookup.componentNames.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AnyShellRemovedListener {
        get {
            if (_matcherAnyShellRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(5);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAnyShellRemovedListener = matcher;
            }

            return _matcherAnyShellRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAnyShellRemovedListener;

    /// <summary>
    /// Index 6. Because the field starts as null, nothing is built for this matcher until some code
    /// first reads Asset.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(6);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAsset;

    /// <summary>
    /// Index 7. To require both this and Asset, use the helper below: AllOf(Asset, AssetLoaded)
    /// needs indices 6 and 7 together.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(7);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherAssetLoaded;

    /// <summary>
    /// Index 8. The matcher tests only for presence, and any values held inside the component play
    /// no part in matching.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(8);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherDestroyed;

    /// <summary>
    /// Index 9. ShellContext passes this matcher to GetGroup for emptyShellsEntity and
    /// isEmptyShells, so those accessors expect at most one entity with component 9.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> EmptyShells {
        get {
            if (_matcherEmptyShells == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(9);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherEmptyShells = matcher;
            }

            return _matcherEmptyShells;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherEmptyShells;

    /// <summary>
    /// Index 10. An entity with 9 and 10 matches this and EmptyShells separately, while
    /// AnyOf(EmptyShells, EmptyShellsCount) matches an entity with either one.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> EmptyShellsCount {
        get {
            if (_matcherEmptyShellsCount == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(10);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherEmptyShellsCount = matcher;
            }

            return _matcherEmptyShellsCount;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherEmptyShellsCount;

    /// <summary>
    /// Index 11. The null check and the store sit in one getter, so callers need no setup step
    /// before reading it.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> EmptyShellsCountListener {
        get {
            if (_matcherEmptyShellsCountListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(11);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherEmptyShellsCountListener = matcher;
            }

            return _matcherEmptyShellsCountListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherEmptyShellsCountListener;

    /// <summary>
    /// Index 12, built and cached like the others.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Level {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(12);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherLevel;

    /// <summary>
    /// Index 13. New and NewShell use separate indices, 13 and 14, so neither matcher ever matches
    /// on the other's component.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> New {
        get {
            if (_matcherNew == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(13);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherNew = matcher;
            }

            return _matcherNew;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherNew;

    /// <summary>
    /// Index 14. ShellContext's newShellEntity and isNewShell find their group through this
    /// matcher, so this number decides which entity they see.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> NewShell {
        get {
            if (_matcherNewShell == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(14);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherNewShell = matcher;
            }

            return _matcherNewShell;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherNewShell;

    /// <summary>
    /// Index 15. After the first read the null branch is skipped, and each read costs one static
    /// field load.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> NewShellPrice {
        get {
            if (_matcherNewShellPrice == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(15);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherNewShellPrice = matcher;
            }

            return _matcherNewShellPrice;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherNewShellPrice;

    /// <summary>
    /// Index 16. Since only one index is given, this matcher and AnyOf(16) match exactly the same
    /// entities.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> NewShellPriceListener {
        get {
            if (_matcherNewShellPriceListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(16);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherNewShellPriceListener = matcher;
            }

            return _matcherNewShellPriceListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherNewShellPriceListener;

    /// <summary>
    /// Index 17. Nothing here checks names against indices, so changing the number passed to AllOf
    /// would make Parent select a different component without any error.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(17);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherParent;

    /// <summary>
    /// Index 18. The matcher holds no entities itself; a context turns it into a group when
    /// GetGroup is called with it.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(18);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherPoolView;

    /// <summary>
    /// Index 19, which also picks name entry 19 for printing.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Quantity {
        get {
            if (_matcherQuantity == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(19);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherQuantity = matcher;
            }

            return _matcherQuantity;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherQuantity;

    /// <summary>
    /// Index 20. The cache field below has no access modifier, so it is private and this getter is
    /// the only way to reach it.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Redundant {
        get {
            if (_matcherRedundant == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(20);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherRedundant = matcher;
            }

            return _matcherRedundant;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherRedundant;

    /// <summary>
    /// Index 21. Each property needs its own cache field, because two properties sharing one field
    /// would make the second return the first one's matcher.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> RedundantListener {
        get {
            if (_matcherRedundantListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(21);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherRedundantListener = matcher;
            }

            return _matcherRedundantListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherRedundantListener;

    /// <summary>
    /// Index 22. With Redundant and RedundantListener this covers indices 20 to 22, and AnyOf over
    /// all three matches an entity that holds any of them.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> RedundantRemovedListener {
        get {
            if (_matcherRedundantRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(22);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherRedundantRemovedListener = matcher;
            }

            return _matcherRedundantRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherRedundantRemovedListener;

    /// <summary>
    /// Index 23. The property name is only a label; matching depends solely on the number 23.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Replaced {
        get {
            if (_matcherReplaced == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(23);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherReplaced = matcher;
            }

            return _matcherReplaced;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherReplaced;

    /// <summary>
    /// Index 24, built on first read like the rest.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ScrollIndex {
        get {
            if (_matcherScrollIndex == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(24);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherScrollIndex = matcher;
            }

            return _matcherScrollIndex;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherScrollIndex;

    /// <summary>
    /// Index 25. ShellContext uses it for selectedEntity and isSelected; AllOf(Shell, Selected)
    /// narrows to entities that hold both 35 and 25.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(25);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherSelected;

    /// <summary>
    /// Index 26. This is the matcher behind ShellContext's selectedSnapEntity and isSelectedSnap.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> SelectedSnap {
        get {
            if (_matcherSelectedSnap == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(26);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherSelectedSnap = matcher;
            }

            return _matcherSelectedSnap;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherSelectedSnap;

    /// <summary>
    /// Index 27. The properties from here to index 34 carry names starting with ShellAny, but each
    /// still matches one component and has its own cache.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnySelectedListener {
        get {
            if (_matcherShellAnySelectedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(27);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnySelectedListener = matcher;
            }

            return _matcherShellAnySelectedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnySelectedListener;

    /// <summary>
    /// Index 28, one above ShellAnySelectedListener.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnySelectedRemovedListener {
        get {
            if (_matcherShellAnySelectedRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(28);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnySelectedRemovedListener = matcher;
            }

            return _matcherShellAnySelectedRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnySelectedRemovedListener;

    /// <summary>
    /// Index 29.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnySelectedSnapListener {
        get {
            if (_matcherShellAnySelectedSnapListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(29);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnySelectedSnapListener = matcher;
            }

            return _matcherShellAnySelectedSnapListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnySelectedSnapListener;

    /// <summary>
    /// Index 30. Pair it with index 31 through AnyOf to catch entities that hold either of the two.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnyShopCardHandlerListener {
        get {
            if (_matcherShellAnyShopCardHandlerListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(30);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnyShopCardHandlerListener = matcher;
            }

            return _matcherShellAnyShopCardHandlerListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnyShopCardHandlerListener;

    /// <summary>
    /// Index 31.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnyShopCardHandlerRemovedListener {
        get {
            if (_matcherShellAnyShopCardHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(31);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnyShopCardHandlerRemovedListener = matcher;
            }

            return _matcherShellAnyShopCardHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnyShopCardHandlerRemovedListener;

    /// <summary>
    /// Index 32.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnySlotHandlerListener {
        get {
            if (_matcherShellAnySlotHandlerListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(32);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnySlotHandlerListener = matcher;
            }

            return _matcherShellAnySlotHandlerListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnySlotHandlerListener;

    /// <summary>
    /// Index 33.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnySlotHandlerRemovedListener {
        get {
            if (_matcherShellAnySlotHandlerRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(33);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnySlotHandlerRemovedListener = matcher;
            }

            return _matcherShellAnySlotHandlerRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnySlotHandlerRemovedListener;

    /// <summary>
    /// Index 34, the last of the ShellAny block.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellAnyUiHandlerListener {
        get {
            if (_matcherShellAnyUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(34);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellAnyUiHandlerListener = matcher;
            }

            return _matcherShellAnyUiHandlerListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellAnyUiHandlerListener;

    /// <summary>
    /// Index 35. Although it shares its name with the context, it only selects entities that hold
    /// component 35, not every entity in ShellContext.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Shell {
        get {
            if (_matcherShell == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(35);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShell = matcher;
            }

            return _matcherShell;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShell;

    /// <summary>
    /// Index 36.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellLevelListener {
        get {
            if (_matcherShellLevelListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(36);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellLevelListener = matcher;
            }

            return _matcherShellLevelListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellLevelListener;

    /// <summary>
    /// Index 37.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellLevelRemovedListener {
        get {
            if (_matcherShellLevelRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(37);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellLevelRemovedListener = matcher;
            }

            return _matcherShellLevelRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellLevelRemovedListener;

    /// <summary>
    /// Index 38.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellNewListener {
        get {
            if (_matcherShellNewListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(38);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellNewListener = matcher;
            }

            return _matcherShellNewListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellNewListener;

    /// <summary>
    /// Index 39.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellNewRemovedListener {
        get {
            if (_matcherShellNewRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(39);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellNewRemovedListener = matcher;
            }

            return _matcherShellNewRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellNewRemovedListener;

    /// <summary>
    /// Index 40.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellParentListener {
        get {
            if (_matcherShellParentListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(40);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellParentListener = matcher;
            }

            return _matcherShellParentListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellParentListener;

    /// <summary>
    /// Index 41.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellQuantityListener {
        get {
            if (_matcherShellQuantityListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(41);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellQuantityListener = matcher;
            }

            return _matcherShellQuantityListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellQuantityListener;

    /// <summary>
    /// Index 42.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShellUiHandlerListener {
        get {
            if (_matcherShellUiHandlerListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(42);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShellUiHandlerListener = matcher;
            }

            return _matcherShellUiHandlerListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShellUiHandlerListener;

    /// <summary>
    /// Index 43. AllOf(Shirt, ShirtListener) would require indices 43 and 44 together.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> Shirt {
        get {
            if (_matcherShirt == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(43);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShirt = matcher;
            }

            return _matcherShirt;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShirt;

    /// <summary>
    /// Index 44.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShirtListener {
        get {
            if (_matcherShirtListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(44);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShirtListener = matcher;
            }

            return _matcherShirtListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShirtListener;

    /// <summary>
    /// Index 45.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShirtRemovedListener {
        get {
            if (_matcherShirtRemovedListener == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(45);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShirtRemovedListener = matcher;
            }

            return _matcherShirtRemovedListener;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShirtRemovedListener;

    /// <summary>
    /// Index 46.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> ShopCardHandler {
        get {
            if (_matcherShopCardHandler == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(46);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherShopCardHandler = matcher;
            }

            return _matcherShopCardHandler;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherShopCardHandler;

    /// <summary>
    /// Index 47.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> SlotHandler {
        get {
            if (_matcherSlotHandler == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(47);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherSlotHandler = matcher;
            }

            return _matcherSlotHandler;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherSlotHandler;

    /// <summary>
    /// Index 48.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> UiHandler {
        get {
            if (_matcherUiHandler == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(48);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherUiHandler = matcher;
            }

            return _matcherUiHandler;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherUiHandler;

    /// <summary>
    /// Index 49 is the highest used here. It is one less than the 50 components ShellContext
    /// declares, so no index in this class points past the per-entity component slots.
    /// </summary>
    public static Entitas.IMatcher<ShellEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<ShellEntity>)Entitas.Matcher<ShellEntity>.AllOf(49);
                matcher.componentNames = ShellComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    static Entitas.IMatcher<ShellEntity> _matcherView;

    /// <summary>
    /// Builds a fresh matcher from raw indices with no caching. Unlike the properties, it attaches
    /// no name table, so printing it shows numbers. Repeated indices are collapsed, so AllOf(9, 9)
    /// matches the same entities as EmptyShells.
    /// </summary>
    public static Entitas.IAllOfMatcher<ShellEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ShellEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers by their indices, so AllOf(Shell, View) matches entities that
    /// hold both 35 and 49. Each call creates a new matcher instead of reusing a cached one.
    /// </summary>
    public static Entitas.IAllOfMatcher<ShellEntity> AllOf(params Entitas.IMatcher<ShellEntity>[] matchers) {
        return Entitas.Matcher<ShellEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one of the given indices; for example, AnyOf(25, 26) picks
    /// up entities with Selected, SelectedSnap or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ShellEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<ShellEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf; AnyOf(New, NewShell) covers indices 13 and 14 and builds a new
    /// matcher on every call.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ShellEntity> AnyOf(params Entitas.IMatcher<ShellEntity>[] matchers) {
        return Entitas.Matcher<ShellEntity>.AnyOf(matchers);
    }
}
