/// <summary>
/// Supplies Entitas matchers for camera entities: one lazily built matcher per camera component
/// index, plus AllOf and AnyOf helpers that forward to Entitas.Matcher so those matchers can be
/// combined. Each single-component property builds an all-of matcher on its hard-coded index the
/// first time it is read. It then attaches CameraComponentsLookup.componentNames and caches the
/// result in its own static field. Later reads return that cached instance, so every caller of the
/// same property shares one matcher object. The four helpers build a new matcher on every call and
/// do not attach component names themselves.
/// </summary>
public sealed class CameraMatcher {

    /// <summary>
    /// One cache slot per property below. Each slot stays null until its property is first read,
    /// and from then on holds that matcher, since nothing in this class ever clears it.
    /// </summary>
    static Entitas.IMatcher<CameraEntity> _matcherAsset;
    static Entitas.IMatcher<CameraEntity> _matcherAssetLoaded;
    static Entitas.IMatcher<CameraEntity> _matcherBlur;
    static Entitas.IMatcher<CameraEntity> _matcherCameraBlurListener;
    static Entitas.IMatcher<CameraEntity> _matcherCameraBlurRemovedListener;
    static Entitas.IMatcher<CameraEntity> _matcherCamera;
    static Entitas.IMatcher<CameraEntity> _matcherCameraHandler;
    static Entitas.IMatcher<CameraEntity> _matcherCameraMoving;
    static Entitas.IMatcher<CameraEntity> _matcherCameraParentListener;
    static Entitas.IMatcher<CameraEntity> _matcherCameraPositionListener;
    static Entitas.IMatcher<CameraEntity> _matcherDestroyed;
    static Entitas.IMatcher<CameraEntity> _matcherMain;
    static Entitas.IMatcher<CameraEntity> _matcherMoveInfo;
    static Entitas.IMatcher<CameraEntity> _matcherParent;
    static Entitas.IMatcher<CameraEntity> _matcherPoolView;
    static Entitas.IMatcher<CameraEntity> _matcherPosition;
    static Entitas.IMatcher<CameraEntity> _matcherPostEffect;
    static Entitas.IMatcher<CameraEntity> _matcherRawPosition;
    static Entitas.IMatcher<CameraEntity> _matcherRelativePosition;
    static Entitas.IMatcher<CameraEntity> _matcherSpeedVfx;
    static Entitas.IMatcher<CameraEntity> _matcherTweener;
    static Entitas.IMatcher<CameraEntity> _matcherView;

    /// <summary>
    /// Builds a matcher that needs every listed component index present. For example, AllOf(5, 15)
    /// accepts only entities holding both the Camera and Position indices used by the properties
    /// below. Nothing is cached, so each call allocates a new matcher.
    /// </summary>
    public static Entitas.IAllOfMatcher<CameraEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<CameraEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers into one all-of matcher, so
    /// AllOf(CameraMatcher.Camera, CameraMatcher.Position) requires indices 5 and 15 together.
    /// </summary>
    public static Entitas.IAllOfMatcher<CameraEntity> AllOf(params Entitas.IMatcher<CameraEntity>[] matchers) {
        return Entitas.Matcher<CameraEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Accepts an entity holding at least one of the listed indices. For example, AnyOf(2, 16)
    /// matches an entity with either the Blur or the PostEffect index.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CameraEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<CameraEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Same any-of test built from existing matchers, whose indices are merged. For example,
    /// AnyOf(CameraMoving, Tweener) matches an entity with index 7 or index 20.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CameraEntity> AnyOf(params Entitas.IMatcher<CameraEntity>[] matchers) {
        return Entitas.Matcher<CameraEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Requires index 0. The literal passed to AllOf is the only link between this property and its
    /// component, so it has to stay in step with the camera lookup's numbering whenever components
    /// are added or removed.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Asset {
        get {
            if (_matcherAsset == null) {
                // The cast reaches the concrete Matcher type, because componentNames is assigned
                // there rather than through the IAllOfMatcher interface that AllOf returns.
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(0);
                // Attaching the names lets the matcher describe itself by component name instead
                // of by bare index numbers when it is printed.
                matcher.componentNames = CameraComponentsLookup.componentNames;
                // The field is assigned only after the names are attached, so a cached matcher
                // never lacks them.
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Index 1. It goes through the same build-once-then-cache steps as Asset, with its own field.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> AssetLoaded {
        get {
            if (_matcherAssetLoaded == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(1);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// Index 2. Every read after the first returns the instance already stored in _matcherBlur.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Blur {
        get {
            if (_matcherBlur == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(2);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherBlur = matcher;
            }

            return _matcherBlur;
        }
    }

    /// <summary>
    /// Index 3. Listener components get single-index matchers just as data components do.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> CameraBlurListener {
        get {
            if (_matcherCameraBlurListener == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(3);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCameraBlurListener = matcher;
            }

            return _matcherCameraBlurListener;
        }
    }

    /// <summary>
    /// Index 4 is a separate index from 3, so an entity can match CameraBlurListener without
    /// matching this one.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> CameraBlurRemovedListener {
        get {
            if (_matcherCameraBlurRemovedListener == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(4);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCameraBlurRemovedListener = matcher;
            }

            return _matcherCameraBlurRemovedListener;
        }
    }

    /// <summary>
    /// Index 5. Although it shares the context's name, this is an ordinary one-index matcher.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Camera {
        get {
            if (_matcherCamera == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(5);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCamera = matcher;
            }

            return _matcherCamera;
        }
    }

    /// <summary>
    /// Index 6. The null test is the only guard, so the first read performs the allocation and
    /// later reads skip it.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> CameraHandler {
        get {
            if (_matcherCameraHandler == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(6);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCameraHandler = matcher;
            }

            return _matcherCameraHandler;
        }
    }

    /// <summary>
    /// Index 7. To require more than one index, combine properties through the AllOf or AnyOf
    /// helpers above.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> CameraMoving {
        get {
            if (_matcherCameraMoving == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(7);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCameraMoving = matcher;
            }

            return _matcherCameraMoving;
        }
    }

    /// <summary>
    /// Index 8, cached in _matcherCameraParentListener after the first read.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> CameraParentListener {
        get {
            if (_matcherCameraParentListener == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(8);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCameraParentListener = matcher;
            }

            return _matcherCameraParentListener;
        }
    }

    /// <summary>
    /// Index 9, cached in _matcherCameraPositionListener after the first read.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> CameraPositionListener {
        get {
            if (_matcherCameraPositionListener == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(9);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherCameraPositionListener = matcher;
            }

            return _matcherCameraPositionListener;
        }
    }

    /// <summary>
    /// Index 10. This number belongs to the camera numbering only: the Car lookup puts its
    /// Destroyed at 73, so the two indices cannot be swapped between contexts.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(10);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Index 11. It returns the same cached matcher on every read after the first.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Main {
        get {
            if (_matcherMain == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(11);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherMain = matcher;
            }

            return _matcherMain;
        }
    }

    /// <summary>
    /// Index 12, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> MoveInfo {
        get {
            if (_matcherMoveInfo == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(12);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherMoveInfo = matcher;
            }

            return _matcherMoveInfo;
        }
    }

    /// <summary>
    /// Index 13, cached in _matcherParent.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(13);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Index 14, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> PoolView {
        get {
            if (_matcherPoolView == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(14);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Index 15. RawPosition (17) and RelativePosition (18) are distinct indices, so this matcher
    /// does not accept an entity that holds only one of those.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(15);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Index 16, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> PostEffect {
        get {
            if (_matcherPostEffect == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(16);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherPostEffect = matcher;
            }

            return _matcherPostEffect;
        }
    }

    /// <summary>
    /// Index 17, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> RawPosition {
        get {
            if (_matcherRawPosition == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(17);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherRawPosition = matcher;
            }

            return _matcherRawPosition;
        }
    }

    /// <summary>
    /// Index 18, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> RelativePosition {
        get {
            if (_matcherRelativePosition == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(18);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherRelativePosition = matcher;
            }

            return _matcherRelativePosition;
        }
    }

    /// <summary>
    /// Index 19, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> SpeedVfx {
        get {
            if (_matcherSpeedVfx == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(19);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherSpeedVfx = matcher;
            }

            return _matcherSpeedVfx;
        }
    }

    /// <summary>
    /// Index 20, built the same way.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> Tweener {
        get {
            if (_matcherTweener == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(20);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherTweener = matcher;
            }

            return _matcherTweener;
        }
    }

    /// <summary>
    /// Index 21 is the last of the 22 consecutive indices, 0 through 21, that this class
    /// hard-codes.
    /// </summary>
    public static Entitas.IMatcher<CameraEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<CameraEntity>)Entitas.Matcher<CameraEntity>.AllOf(21);
                matcher.componentNames = CameraComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }
}
