using System;
using UnityEngine;

public enum LLLeaderboardType
{
    /// <summary>
    /// Query mode; LeaderboardConfiguration pairs it with a time scope.
    /// </summary>
    CurrentPlayer,
    Centered,
    Top
};

public enum LLLeaderboardTimeSpan
{
    Daily,
    Weekly,
    AllTime
};

public struct LeaderboardConfiguration
{
    public LLLeaderboardType leaderboardType;
    /// <summary>
    /// Uses Unity's TimeScope rather than LLLeaderboardTimeSpan for the period.
    /// </summary>
    public UnityEngine.SocialPlatforms.TimeScope timeScope;
    public int rowCount;
}

/// <summary>
/// Android platform: Google or Amazon
/// </summary>
public enum LLAndroidPlatforms
{
    /// <summary>
    /// Android is 0, so an unset platform reads as Android.
    /// </summary>
    Android,
    Amazon
}

public enum LLGooglePermission
{
    /// <summary>
    /// Profile is 0, so an unset permission reads as Profile.
    /// </summary>
    Profile,
    DriveAppFolder,
    GamesLite
}

/// <summary>
/// Data value receiving from in app purchase process
/// </summary>
public struct LLPurchaseDataAndroid
{
    /// <summary>
    /// The signature is checked against the purchase JSON as received, so keep that string
    /// unchanged.
    /// </summary>
    public string signature;
    public string purchaseDataJson;
}

/// <summary>
/// Data value receiving from subscription process
/// </summary>
public struct LLSubscriptionResultAndroid
{
    /// <summary>
    /// Purchase and expiration dates are stored as doubles.
    /// </summary>
    public string productID;
    public string orderID;
    public double purchaseDate;
    public double expirationDate;
}

public struct LLAndroidButtonOnPopup
{
    public enum ButtonIndex
    {
        /// <summary>
        /// Positive is 0, so an unset button index reads as Positive.
        /// </summary>
        Positive,
        Negative,
        Neutral
    }

    public string label;
    /// <summary>
    /// A default struct leaves clickCallback null, so check it before invoking.
    /// </summary>
    public Action clickCallback;
    public ButtonIndex index;
}
