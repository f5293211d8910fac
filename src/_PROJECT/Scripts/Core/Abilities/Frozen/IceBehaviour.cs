/*
 * Reacts to the first car entering the ice trigger by comparing that car's entity with the handler
 * of the ability linked to the parent object.
 */
using Entitas.Unity;
using UnityEngine;
using Sirenix.OdinInspector;

public class IceBehaviour : MonoBehaviour {
    [SerializeField]
    [Required]
    SpriteRenderer spriteIce;
    [SerializeField]
    [Required]
    CircleCollider2D collider;

    void OnTriggerEnter2D(Collider2D other) {
        var ability = (AbilityEntity)transform.parent.gameObject.GetEntityLink().entity;

        if (ability == null) {
            return;
        }

        var result = true;
        var entity = other.GetComponent<CarTriggerProvider>();
        if (entity == null) {
            return;
        }

        if (entity.Entity != ability.handler.value) {
            result = false;
        }

        // The handler's own car keeps the sprite and the object active, and any other car hides
        // both. The collider is switched off either way.
        this.spriteIce.enabled = result;
        this.collider.enabled = false;
        this.gameObject.SetActive(result);
    }
}
