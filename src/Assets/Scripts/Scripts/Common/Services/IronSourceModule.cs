/*
 * Bit-flag modules that combine with OR; for example, RewardedVideo | Banner equals 5.
 */
using System;

[Flags]
public enum IronSourceModule
{
    RewardedVideo = (1 << 0),
    Interstitial = (1 << 1),
    Banner = (1 << 2),
    Offerwall = (1 << 3)
}
