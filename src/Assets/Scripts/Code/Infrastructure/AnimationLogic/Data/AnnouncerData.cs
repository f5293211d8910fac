/*
 * Holds one announcer's sprite, display time and three sets of scale, fade and move parameters,
 * for its starting state, how it appears and how it disappears.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "AnnouncerData", menuName = "Data/Announcers/Announcer/Announcer Data")]
  public class AnnouncerData : SerializedScriptableObject
  {
    [PreviewField]
    public Sprite sprite;
    public AnnouncerData.AnnouncerTweenParams initial;
    public AnnouncerData.AnnouncerTweenParams show;
    public AnnouncerData.AnnouncerTweenParams hide;
    public float time;

    public struct AnnouncerTweenParams
    {
      [Space]
      public ScaleParams scale;
      [Space]
      public FadeParams fade;
      [Space]
      public MoveParams move;
    }
  }
