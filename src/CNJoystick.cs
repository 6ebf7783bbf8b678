using UnityEngine;

/// <summary>
/// Joystick: dragging from the centre of its zone gives axis values up to length 1, and atack holds
/// while its finger is down.
/// </summary>
public class CNJoystick : CNAbstractController
{
	/// <summary>Drag distance in pixels that gives a full axis.</summary>
	public float DragRadius = 100f;

	public bool atack { get { return TouchFingerID >= 0; } }

	void Update()
	{
		if (TweakIfNeeded())
			return;
		Touch t;
		if (IsTouchCaptured(out t))
			TweakControl(t.position);
	}

	protected override void TweakControl(Vector2 touchPosition)
	{
		Vector2 axis = (touchPosition - TouchZone.center) / DragRadius;
		OnControllerMoved(axis.magnitude > 1 ? axis.normalized : axis);
	}
}
