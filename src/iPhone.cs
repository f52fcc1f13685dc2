using UnityEngine;

[System.Serializable]
public enum ConstraintAxis
{
    X = 0,
    Y = 1,
    Z = 2,
}


//------------------------------------------------------------------------------
// Control state is a simple state machine that guides us in handling multitouch.
//------------------------------------------------------------------------------
[System.Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
