/*
 * Camera-context component holding a Unity Camera reference.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Camera]
public sealed class CameraComponent : IComponent {
    public Camera value;
}
