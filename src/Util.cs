using System;
using UnityEngine;

/// <summary>
/// Enum names are as given; neither enum is referenced in the code shown.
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
