/*
 * Triggers for scale animations on buttons and tutorial highlights; None is -1.
 */
using UnityEngine;

public enum ScaleType
{
    None = -1,
    
    ButtonPointerDown = 0,
    ButtonPointerUp = 1,
    ScrollButtonPointerDown = 2,
    CardButtonPointerDown = 3,
    
    TutorialHighlightAdded = 4,
    TutorialHighlightRemoved = 5
}
