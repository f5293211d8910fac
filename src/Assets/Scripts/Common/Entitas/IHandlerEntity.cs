/*
 * Entity contract for a handler component that references a CarEntity, with add, replace and
 * remove.
 */
using UnityEngine;

public interface IHandlerEntity {
    HandlerComponent handler { get; }
    bool hasHandler { get; }
    void AddHandler(CarEntity newValue);
    void ReplaceHandler(CarEntity newValue);
    void RemoveHandler();
}
