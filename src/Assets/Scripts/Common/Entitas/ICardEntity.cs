/*
 * Entity contract for a card component holding a CardType, with add, replace and remove.
 */
using UnityEngine;

public interface ICardEntity {
    CardComponent card { get; }
    bool hasCard { get; }
    void AddCard(CardType newType);
    void ReplaceCard(CardType newType);
    void RemoveCard();
}
