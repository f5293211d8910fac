/// <summary>
/// Supplies cached single-component matchers for every Location component, plus wrappers for
/// composing AllOf and AnyOf matchers. Each property builds its matcher on first read from the
/// index in LocationComponentsLookup. It attaches the shared name array so the matcher prints
/// component names instead of numbers, then stores the matcher in a static field that later reads
/// return. LocationContext reads FinishFlag and Location to find its single entities, and other
/// callers can combine these matchers with the helper methods.
/// </summary>
public sealed class LocationMatcher
{

    /// <summary>
    /// The fields start null and are static, so one matcher per component is shared by every
    /// LocationContext instance.
    /// </summary>
    private static Entitas.IMatcher<LocationEntity> _matcherAnyFinishFlagListener;
    private static Entitas.IMatcher<LocationEntity> _matcherAsset;
    private static Entitas.IMatcher<LocationEntity> _matcherAssetLoaded;
    private static Entitas.IMatcher<LocationEntity> _matcherCalculatedDistanceRace;
    private static Entitas.IMatcher<LocationEntity> _matcherChunk;
    private static Entitas.IMatcher<LocationEntity> _matcherDestroyed;
    private static Entitas.IMatcher<LocationEntity> _matcherDistance;
    private static Entitas.IMatcher<LocationEntity> _matcherFinishFlag;
    private static Entitas.IMatcher<LocationEntity> _matcherFlagTrigger;
    private static Entitas.IMatcher<LocationEntity> _matcherInitSessionTime;
    private static Entitas.IMatcher<LocationEntity> _matcherInitStraightToFinishDistance;
    private static Entitas.IMatcher<LocationEntity> _matcherLayer;
    private static Entitas.IMatcher<LocationEntity> _matcherLocationAnyPlaceListener;
    private static Entitas.IMatcher<LocationEntity> _matcherLocation;
    private static Entitas.IMatcher<LocationEntity> _matcherLocationParentListener;
    private static Entitas.IMatcher<LocationEntity> _matcherLocationPositionListener;
    private static Entitas.IMatcher<LocationEntity> _matcherLocationTriggerListener;
    private static Entitas.IMatcher<LocationEntity> _matcherParent;
    private static Entitas.IMatcher<LocationEntity> _matcherPlace;
    private static Entitas.IMatcher<LocationEntity> _matcherPoolView;
    private static Entitas.IMatcher<LocationEntity> _matcherPosition;
    private static Entitas.IMatcher<LocationEntity> _matcherRelativePosition;
    private static Entitas.IMatcher<LocationEntity> _matcherSize;
    private static Entitas.IMatcher<LocationEntity> _matcherTrigger;
    private static Entitas.IMatcher<LocationEntity> _matcherView;

    /// <summary>
    /// Selects entities carrying slot 0, AnyFinishFlagListener. The steps inside form the pattern
    /// that each property below repeats with its own field and index.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> AnyFinishFlagListener
    {
        get
        {
            // The null check means the matcher is built once, and later reads return the same
            // stored instance.
            if (_matcherAnyFinishFlagListener == null)
            {
                // AllOf returns an interface type, so the cast reaches the concrete Matcher, whose
                // componentNames can be assigned.
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.AnyFinishFlagListener);
                // Without these names, the matcher's text form would list bare indices such as 0
                // instead of AnyFinishFlagListener.
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherAnyFinishFlagListener = matcher;
            }

            return _matcherAnyFinishFlagListener;
        }
    }

    /// <summary>
    /// Selects entities with slot 1, Asset. An entity that also has AssetLoaded still matches,
    /// since AllOf requires only the listed index.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Asset
    {
        get
        {
            if (_matcherAsset == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Asset);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Matches on slot 2 alone and ignores whether slot 1 is present; to require both, combine it
    /// with Asset through AllOf(matchers).
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> AssetLoaded
    {
        get
        {
            if (_matcherAssetLoaded == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.AssetLoaded);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherAssetLoaded = matcher;
            }

            return _matcherAssetLoaded;
        }
    }

    /// <summary>
    /// Matches slot 3, CalculatedDistanceRace, and the cached matcher is built from this single
    /// index only.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> CalculatedDistanceRace
    {
        get
        {
            if (_matcherCalculatedDistanceRace == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.CalculatedDistanceRace);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherCalculatedDistanceRace = matcher;
            }

            return _matcherCalculatedDistanceRace;
        }
    }

    /// <summary>
    /// Matches slot 4, Chunk. It can be read before any context exists, because it depends only on
    /// the static lookup table.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Chunk
    {
        get
        {
            if (_matcherChunk == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Chunk);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherChunk = matcher;
            }

            return _matcherChunk;
        }
    }

    /// <summary>
    /// Matches slot 5. Having the Destroyed component is separate from calling Destroy on an
    /// entity, and this matcher sees only the component.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Destroyed
    {
        get
        {
            if (_matcherDestroyed == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Destroyed);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Matches slot 6, Distance. Its printed label comes from componentNames[6], so the arrays must
    /// move along with any renumbering.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Distance
    {
        get
        {
            if (_matcherDistance == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Distance);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherDistance = matcher;
            }

            return _matcherDistance;
        }
    }

    /// <summary>
    /// Matches slot 7. LocationContext.finishFlagEntity and isFinishFlag read this property on
    /// every access, so the cache avoids building a new matcher each time.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> FinishFlag
    {
        get
        {
            if (_matcherFinishFlag == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.FinishFlag);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherFinishFlag = matcher;
            }

            return _matcherFinishFlag;
        }
    }

    /// <summary>
    /// Matches slot 8, FlagTrigger, which is distinct from FinishFlag (7) and Trigger (23), so this
    /// matcher selects neither of those.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> FlagTrigger
    {
        get
        {
            if (_matcherFlagTrigger == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.FlagTrigger);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherFlagTrigger = matcher;
            }

            return _matcherFlagTrigger;
        }
    }

    /// <summary>
    /// Matches slot 9, InitSessionTime. The different cast spacing and the parenthesised return
    /// behave the same as in the other properties.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> InitSessionTime
    { 
        get
        {
            if (_matcherInitSessionTime == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>) Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.InitSessionTime);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherInitSessionTime = matcher;
            }

            return (_matcherInitSessionTime);
        }
    }

    /// <summary>
    /// Matches slot 10, InitStraightToFinishDistance, and its printed label is componentNames[10].
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> InitStraightToFinishDistance
    {
        get
        {
            if (_matcherInitStraightToFinishDistance == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.InitStraightToFinishDistance);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherInitStraightToFinishDistance = matcher;
            }

            return _matcherInitStraightToFinishDistance;
        }
    }

    /// <summary>
    /// Matches slot 11, Layer, built and cached in the same way as the other properties.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Layer
    {
        get 
        {
            if (_matcherLayer == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Layer);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherLayer = matcher;
            }

            return _matcherLayer;
        }
    }

    /// <summary>
    /// Matches slot 12, LocationAnyPlaceListener, which comes before Location (13) in the index
    /// order.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> LocationAnyPlaceListener
    {
        get
        {
            if (_matcherLocationAnyPlaceListener == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.LocationAnyPlaceListener);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherLocationAnyPlaceListener = matcher;
            }

            return _matcherLocationAnyPlaceListener;
        }
    }

    /// <summary>
    /// Matches slot 13. LocationContext.locationEntity, hasLocation, SetLocation, ReplaceLocation
    /// and RemoveLocation all find their entity through this matcher.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Location 
    {
        get
        {
            if (_matcherLocation == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Location);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherLocation = matcher;
            }

            return _matcherLocation;
        }
    }

    /// <summary>
    /// Matches slot 14, LocationParentListener, which is separate from the Parent matcher at slot
    /// 17.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> LocationParentListener
    {
        get 
        {
            if (_matcherLocationParentListener == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.LocationParentListener);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherLocationParentListener = matcher;
            }

            return _matcherLocationParentListener;
        }
    }

    /// <summary>
    /// Matches slot 15, LocationPositionListener; an entity holding only Position (20) does not
    /// match.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> LocationPositionListener
    {
        get
        {
            if (_matcherLocationPositionListener == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.LocationPositionListener);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherLocationPositionListener = matcher;
            }

            return _matcherLocationPositionListener;
        }
    }

    /// <summary>
    /// Matches slot 16, LocationTriggerListener, and does not select entities that hold only
    /// Trigger (23).
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> LocationTriggerListener
    {
        get
        {
            if (_matcherLocationTriggerListener == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.LocationTriggerListener);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherLocationTriggerListener = matcher;
            }

            return _matcherLocationTriggerListener;
        }
    }

    /// <summary>
    /// Matches slot 17, Parent, so entities holding only LocationParentListener (14) are not
    /// selected.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Parent
    {
        get
        {
            if (_matcherParent == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Parent);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Matches slot 18, Place; LocationAnyPlaceListener (12) is a separate slot and is not selected
    /// here.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Place
    {
        get
        {
            if (_matcherPlace == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Place);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherPlace = matcher;
            }

            return _matcherPlace;
        }
    }

    /// <summary>
    /// Matches slot 19, PoolView; entities holding only View (24) do not match.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> PoolView
    {
        get
        {
            if (_matcherPoolView == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.PoolView);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherPoolView = matcher;
            }

            return _matcherPoolView;
        }
    }

    /// <summary>
    /// Matches slot 20, Position, and does not match RelativePosition (21).
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Position
    {
        get
        {
            if (_matcherPosition == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Position);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Matches slot 21, RelativePosition. To accept either this component or Position, use AnyOf
    /// with both matchers instead.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> RelativePosition
    {
        get
        {
            if (_matcherRelativePosition == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.RelativePosition);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherRelativePosition = matcher;
            }

            return _matcherRelativePosition;
        }
    }

    /// <summary>
    /// Matches slot 22, Size, built and cached in the same way as the other properties.
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Size
    {
        get
        {
            if (_matcherSize == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Size);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherSize = matcher;
            }

            return _matcherSize;
        }
    }

    /// <summary>
    /// Matches slot 23, Trigger, which is separate from FlagTrigger (8) and LocationTriggerListener
    /// (16).
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> Trigger
    {
        get
        {
            if (_matcherTrigger == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.Trigger);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherTrigger = matcher;
            }

            return _matcherTrigger;
        }
    }

    /// <summary>
    /// Matches slot 24, the last slot before TotalComponents (25).
    /// </summary>
    public static Entitas.IMatcher<LocationEntity> View
    {
        get
        {
            if (_matcherView == null)
            {
                var matcher = (Entitas.Matcher<LocationEntity>)Entitas.Matcher<LocationEntity>.AllOf(LocationComponentsLookup.View);
                matcher.componentNames = LocationComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new, uncached matcher that requires every listed index. For example,
    /// AllOf(LocationComponentsLookup.Chunk, LocationComponentsLookup.Size) matches only entities
    /// holding both slot 4 and slot 22. Unlike the cached properties, no componentNames are
    /// attached here.
    /// </summary>
    public static Entitas.IAllOfMatcher<LocationEntity> AllOf(params int[] indices)
    {
        return Entitas.Matcher<LocationEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers, so AllOf(Position, Parent) requires slots 20 and
    /// 17 together on one entity.
    /// </summary>
    public static Entitas.IAllOfMatcher<LocationEntity> AllOf(params Entitas.IMatcher<LocationEntity>[] matchers)
    {
        return Entitas.Matcher<LocationEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that have at least one listed index. For example,
    /// AnyOf(LocationComponentsLookup.Position, LocationComponentsLookup.RelativePosition) accepts
    /// an entity that holds only slot 21.
    /// </summary>
    public static Entitas.IAnyOfMatcher<LocationEntity> AnyOf(params int[] indices)
    {
        return Entitas.Matcher<LocationEntity>.AnyOf(indices);
    }

    /// <summary>
    /// The matcher form of AnyOf, which merges the indices of all given matchers into one any-of
    /// set. The result can be narrowed further with NoneOf.
    /// </summary>
    public static Entitas.IAnyOfMatcher<LocationEntity> AnyOf(params Entitas.IMatcher<LocationEntity>[] matchers)
    {
        return Entitas.Matcher<LocationEntity>.AnyOf(matchers);
    }
}
