/*
 * Exposes the ability entity that Entitas links to linkedObject, so trigger contacts can find it.
 */
using Entitas.Unity;

public class AbilityTriggerProvider : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private UnityEngine.GameObject linkedObject = null;

    public AbilityEntity Entity => (AbilityEntity)this.linkedObject.GetEntityLink().entity;
}
