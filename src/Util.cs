using System;
using UnityEngine;

/// <summary>
/// Neither enum is used by the other scripts.
/// </summary>
[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}

[Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
