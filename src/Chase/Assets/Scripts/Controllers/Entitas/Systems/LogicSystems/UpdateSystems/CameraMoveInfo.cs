using System;

// How the main camera moves to a new target (value of the camera's MoveInfo).
[Serializable]
public class CameraMoveInfo
{
}
