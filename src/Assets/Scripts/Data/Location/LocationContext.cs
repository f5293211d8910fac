/// <summary>
/// Holds Location entities and gives one-per-context access to the FinishFlag marker and the
/// Location component. Each accessor finds its entity through a group built from a cached
/// LocationMatcher property. The set, replace and remove helpers are written so that at most one
/// such entity exists.
/// </summary>
public sealed class LocationContext : Entitas.Context<LocationEntity>
{

    /// <summary>
    /// Gives each entity 25 component slots, starts creation indices at 0 and attaches a SafeAERC
    /// reference counter to each entity.
    /// </summary>
    public LocationContext() : base(25, 0, new Entitas.ContextInfo("Location", LocationComponentsLookup.componentNames, LocationComponentsLookup.componentTypes), (Entitas.IEntity entity) => new Entitas.SafeAERC(entity), () => new LocationEntity())
    {

    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has FinishFlag, and Entitas throws if several
    /// entities do.
    /// </summary>
    public LocationEntity finishFlagEntity { get { return GetGroup(LocationMatcher.FinishFlag).GetSingleEntity(); } }

    public bool isFinishFlag
    {
        get { return finishFlagEntity != null; }
        set
        {
            var entity = finishFlagEntity;
            // Acts only when the state changes, so setting true while a flag entity already exists
            // creates no duplicate.
            if (value != (entity != null))
            {
                if (value)
                {
                    CreateEntity().isFinishFlag = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    public LocationEntity locationEntity { get { return GetGroup(LocationMatcher.Location).GetSingleEntity(); } }
    /// <summary>
    /// Requires hasLocation to be true, since it reads through locationEntity.
    /// </summary>
    public LocationComponent location { get { return locationEntity.location; } }
    public bool hasLocation { get { return locationEntity != null; } }

    public LocationEntity SetLocation(LocationType newType)
    {
        if (hasLocation)
        {
            throw new Entitas.EntitasException("Could not set Location!\n" + this + " already has an entity with LocationComponent!",
                    "You should check if the context already has a locationEntity before setting it or use context.ReplaceLocation().");
        }

        var entity = CreateEntity();
        entity.AddLocation(newType);

        return entity;
    }

    public void ReplaceLocation(LocationType newType)
    {
        var entity = locationEntity;
        if (entity == null)
        {
            entity = SetLocation(newType);
        }
        else
        {
            entity.ReplaceLocation(newType);
        }
    }

    /// <summary>
    /// Destroys the entire entity, not only its component, and a Location entity must already
    /// exist.
    /// </summary>
    public void RemoveLocation()
    {
        locationEntity.Destroy();
    }
}
