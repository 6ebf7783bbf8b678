using UnityEngine;

public class CNThrowableTouchpad : CNTouchpad 
{
	#region Inspector params
	
	[SerializeField,HideInInspector]
	private float _speedDecay = 0.9f;
	public float SpeedDecay
	{
		get { return _speedDecay; }
		set { _speedDecay = value; }
	}
	
	#endregion
	
	#region Overriden members
	
	protected override void ResetControlState ()
	{
		IsCurrentlyTweaking = false;
		
		OnFingerLifted();
	}
	
	
	protected override void Update()
	{
		base.Update();
		
		//if the finger isn't attached to any controller and the displacement is > deadzone,
		//keep moving the character after the touch has ended and the speed is
		//decreased by _speedDecay per frame.
		if (IsCurrentlyTweaking)
			return;

		if (CurrentAxisValues.sqrMagnitude > 0.001f)
		{
			// At 0.9 per frame, an axis length of 1 falls to about 0.35 after 10 frames.
			CurrentAxisValues *= SpeedDecay;
			OnControllerMoved (CurrentAxisValues);
			return;
		}
		
		// Snaps the leftover below the threshold to exactly zero so the glide ends.
		CurrentAxisValues = Vector2.zero;
	}
	
	#endregion
}
