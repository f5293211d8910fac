/*
 * For an enemy-aim rocket marker, plays an intro: the transform shrinks from 40 times its size
 * back to normal over scaleTime, while the sprite fades in from transparent over fadeTime. Other
 * rockets are left unchanged.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public sealed class RocketAimEnemyBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private float scaleTime;
    [SerializeField]
    private float fadeTime;


    public void CreateListeners(IEntity entity)
    {
        if (((AbilityEntity)entity).isEnemyAim)
        {
            // The target scale is captured before enlarging, so the tween ends at the original
            // scale.
            var defaultScale = transform.localScale;
            transform.localScale *= 40;
            transform.DOScale(defaultScale, scaleTime);

            var color = spriteRenderer.color;
            spriteRenderer.color = new Color(color.r, color.g, color.b, 0);

            spriteRenderer.DOFade(1, fadeTime);
        }
    }

    public void DestroyListeners(){}
}
