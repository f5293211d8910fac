/// <summary>
/// Typed lookups into Entitas entity indices. Each method fetches a named index from its context,
/// casts it to the index type for that key and returns the entities stored under the given key.
/// </summary>
public static class ContextsExtensions {

    /// <summary>
    /// The name string and key type must match the registered index, or the cast throws
    /// InvalidCastException. Here the key is another LocationEntity, the layer.
    /// </summary>
    public static System.Collections.Generic.HashSet<LocationEntity> GetEntitiesWithChunk(this LocationContext context, LocationEntity layerEntity) {
        return ((Entitas.EntityIndex<LocationEntity, LocationEntity>)context.GetEntityIndex("Chunk")).GetEntities(layerEntity);
    }

    public static System.Collections.Generic.HashSet<UiEntity> GetEntitiesWithIntegerDynamicTarget(this UiContext context, IIntegerDynamic value) {
        return ((Entitas.EntityIndex<UiEntity, IIntegerDynamic>)context.GetEntityIndex("IntegerDynamicTarget")).GetEntities(value);
    }

    public static System.Collections.Generic.HashSet<UiEntity> GetEntitiesWithPopup(this UiContext context, PopupType type) {
        return ((Entitas.EntityIndex<UiEntity, PopupType>)context.GetEntityIndex("Popup")).GetEntities(type);
    }

    public static System.Collections.Generic.HashSet<ProposalEntity> GetEntitiesWithProposal(this ProposalContext context, ProposalComponent.Type value) {
        return ((Entitas.EntityIndex<ProposalEntity, ProposalComponent.Type>)context.GetEntityIndex("Proposal")).GetEntities(value);
    }
}
