/*
 * Entity contract for a card-handler component that references a CardEntity, with add, replace and
 * remove.
 */
using UnityEngine;

public interface ICardHandlerEntity {
    CardHandlerComponent cardHandler { get; }
    bool hasCardHandler { get; }
    void AddCardHandler(CardEntity newHandler);
    void ReplaceCardHandler(CardEntity newHandler);
    void RemoveCardHandler();
}
