/*
 * Serializable pair of sprites for the front and back shirts of a reward.
 */
using System;
using UnityEngine;

[Serializable]
public struct RewardShirts {
    public Sprite frontShirt;
    public Sprite backShirt;
}
