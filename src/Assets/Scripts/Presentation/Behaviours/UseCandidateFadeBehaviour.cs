/*
 * Dims the screen with a fade image and enables an unselect button while a card without a slot
 * handler is a use candidate. Both are hidden again when the candidate flag is removed. A
 * card-context listener entity carries both listeners, and an initial removal call puts the view
 * in its hidden state at setup.
 */
using DG.Tweening;
using Entitas;
using Entitas.VisualDebugging.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UseCandidateFadeBehaviour : MonoBehaviour, IEventListener, IAnyUseCandidateListener,
    IAnyUseCandidateRemovedListener
{
    [SerializeField] Image fade;
    [SerializeField] Button unselectButton;
    [SerializeField] float duration;
    [SerializeField] float alpha;

    UiEntity screenEntity;
    
    CardEntity cardListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity) entity;
        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddAnyUseCandidateListener(this);
        cardListener.AddAnyUseCandidateRemovedListener(this);
        
        // The listener entity is passed only to fill the parameter, since the removal handler
        // ignores its argument and just hides the fade and button.
        OnAnyUseCandidateRemoved(cardListener);
    }

    public void DestroyListeners()
    {
        cardListener.Destroy();
    }

    public void OnAnyUseCandidate(CardEntity entity)
    {
        // Candidates that carry a slot handler leave the fade and button untouched.
        if (entity.hasSlotHandler)
        {
            return;
        }
        
        fade.gameObject.SetActive(true);
        // Alpha is reset to 0 before fading, so every fade rises from transparent to the
        // configured alpha over the configured duration.
        Color color = fade.color;
        color.a = 0;
        fade.color = color;
        
        fade.DOFade(alpha, duration);

        unselectButton.enabled = true;
    }

    public void OnAnyUseCandidateRemoved(CardEntity entity)
    {
        fade.gameObject.SetActive(false);
        unselectButton.enabled = false;
    }
}
