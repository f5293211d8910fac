/*
 * Exposes the car entity linked to its GameObject, so colliders lead back to their car.
 */
using Entitas.Unity;
using Sirenix.OdinInspector;
using UnityEngine;

public class CarTriggerProvider : MonoBehaviour
{
    [SerializeField][Required] private GameObject linkedObject;

    public CarEntity Entity => (CarEntity)linkedObject.GetEntityLink().entity;
}
