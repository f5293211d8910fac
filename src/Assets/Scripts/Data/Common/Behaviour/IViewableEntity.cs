/*
 * Combines the Entitas IEntity with destroyable, asset, asset-loaded, pool-view and view
 * contracts.
 */
using Entitas;

public interface IViewableEntity : IEntity, IDestroyableEntity, IAssetEntity, IAssetLoadedEntity, IPoolViewEntity, IViewEntity {
}
