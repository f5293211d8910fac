/*
 * Callback OnCarCards, giving a CarEntity and a dictionary of CardEntity keyed by CardType.
 */
using System.Collections.Generic;

public interface ICarCardsListener {
    void OnCarCards(CarEntity entity, Dictionary<CardType, CardEntity> value);
}
