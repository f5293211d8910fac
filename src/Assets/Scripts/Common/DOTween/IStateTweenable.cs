/*
 * Implementers tween themselves to match a given GameState, with an isDefault flag.
 */
using DG.Tweening;

public interface IStateTweenable {
    void TweenByState(GameState state, bool isDefault);
}
