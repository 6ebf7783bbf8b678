using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of the touch controls. A control owns a screen zone; a touch that begins in it and that no
/// other control holds is captured, its moves tweak the control, and lifting it resets the control.
/// </summary>
public abstract class CNAbstractController : MonoBehaviour
{
	static readonly List<CNAbstractController> controls = new List<CNAbstractController>();

	/// <summary>The control's zone in screen pixels, origin at the bottom left as touches have it.</summary>
	public Rect TouchZone;

	public int TouchFingerID = -1;

	public Vector2 CurrentAxisValues { get; set; }

	protected bool IsCurrentlyTweaking { get; set; }

	/// <summary>The camera that the control's canvas hangs under.</summary>
	protected Camera ParentCamera
	{
		get
		{
			Camera camera = null;
			for (Transform t = transform; t != null && camera == null; t = t.parent)
				camera = t.GetComponent<Camera>();
			return camera;
		}
	}

	void Awake()
	{
		controls.Add(this);
	}

	/// <summary>
	/// Tweaks the control with its finger's new position; a lifted finger frees the control.
	/// </summary>
	protected bool TweakIfNeeded()
	{
		if (TouchFingerID < 0)
			return false;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch t = Input.GetTouch(i);
			if (t.fingerId != TouchFingerID)
				continue;
			if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
				break;
			if (t.phase == TouchPhase.Moved || t.phase == TouchPhase.Stationary)
				TweakControl(t.position);
			return true;
		}
		ResetControlState();
		return false;
	}

	protected bool IsTouchCaptured(out Touch capturedTouch)
	{
		controls.RemoveAll(c => c == null);
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch t = Input.GetTouch(i);
			if (t.phase != TouchPhase.Began || !TouchZone.Contains(t.position)
				|| controls.Exists(c => c != this && c.TouchFingerID == t.fingerId))
				continue;
			TouchFingerID = t.fingerId;
			IsCurrentlyTweaking = true;
			capturedTouch = t;
			return true;
		}
		capturedTouch = new Touch();
		return false;
	}

	protected virtual void ResetControlState()
	{
		IsCurrentlyTweaking = false;
		CurrentAxisValues = Vector2.zero;
		OnFingerLifted();
	}

	protected void OnControllerMoved(Vector2 input)
	{
		CurrentAxisValues = input;
	}

	protected void OnFingerLifted()
	{
		TouchFingerID = -1;
	}

	protected abstract void TweakControl(Vector2 touchPosition);
}
