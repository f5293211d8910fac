/*
 * Inspector-edited map from each button type to its animation delay value.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "ButtonAnimationData", menuName = "Data/Animation/Button Animation Data")]
  public sealed class ButtonAnimationData : SerializedScriptableObject
  {
    public Dictionary<ButtonType, float> buttonsDelays;
  }
