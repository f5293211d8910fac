/*
 * Entity contract for an emitter component holding an EmitterType, with add, replace and remove.
 */
using UnityEngine;

public interface IEmitterEntity {
    EmitterComponent emitter { get; }
    bool hasEmitter { get; }
    void AddEmitter(EmitterType newType);
    void ReplaceEmitter(EmitterType newType);
    void RemoveEmitter();
}
