/*
 * Moves a card's view under root when the card's shell handler becomes this shell, listening
 * through a card entity that is destroyed on teardown.
 */
using Entitas;
using UnityEngine;

public class ShellCardsLayoutBehaviour : MonoBehaviour, IEventListener, ICardAnyShellHandlerListener
{
    
#pragma warning disable 649
    [SerializeField] private Transform root;
#pragma warning restore 649

    private ShellEntity shellEntity;
    private CardEntity cardListener;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity)entity;
        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddCardAnyShellHandlerListener(this);
    }

    public void DestroyListeners()
    {
        cardListener.Destroy();
    }

    public void OnAnyShellHandler(CardEntity entity, ShellEntity handler)
    {
        // Cards without a view, or those handled by another shell, are left where they are.
        if (!entity.hasView || !shellEntity.Equals(handler)) return;

        entity.view.value.SetParent(root, false);
    }
}
