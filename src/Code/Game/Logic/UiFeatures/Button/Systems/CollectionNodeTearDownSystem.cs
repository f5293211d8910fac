/*
 * On teardown, destroys every collection node, along with each card and car whose UI handler
 * points at that node. Each group is read through GetEntities, so the loops work on arrays rather
 * than on the live groups.
 */
using Entitas;

public sealed class CollectionNodeTearDownSystem : ITearDownSystem {
    private readonly IGroup<UiEntity> collectionNodes;
    private readonly IGroup<CardEntity> collectionCards;
    private readonly IGroup<CarEntity> collectionCars;

    public CollectionNodeTearDownSystem(Contexts contexts, Services services) {
        collectionNodes = contexts.ui.GetGroup(UiMatcher.CollectionNode);
        collectionCards = contexts.card.GetGroup(CardMatcher.UiHandler);
        collectionCars = contexts.car.GetGroup(CarMatcher.UiHandler);
    }

    public void TearDown() {
        // Cards and cars are matched by the reference in uiHandler.handler, so an entity pointing
        // at another node is left alone.
        foreach (var node in collectionNodes.GetEntities()) {
            foreach (var card in collectionCards.GetEntities()) {
                if (card.uiHandler.handler == node) {
                    card.isDestroyed = true;
                }
            }

            foreach (var car in collectionCars.GetEntities()) {
                if (car.uiHandler.handler == node) {
                    car.isDestroyed = true;
                }
            }
            node.isDestroyed = true;
        }
    }
}
