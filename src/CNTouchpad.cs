using UnityEngine;

public class CNTouchpad : CNAbstractController
{
	#region Inspector Params

	[SerializeField,HideInInspector]
	private bool _isAlwaysNormalized = true;
	public bool IsAlwaysNormalized
	{
		get { return _isAlwaysNormalized; }
		set { _isAlwaysNormalized = value; }
	}
	
	#endregion

	#region Public interface
	
	public Vector3 PreviousPosition{ get; set; }
	
	#endregion

	#region Updating API
	
	
	
	protected virtual void Update()
	{
		if (TweakIfNeeded())
		{
			return;
		}
		
		Touch t;
		//ensure we can claim the touch and that it is not already taken by another control
		bool couldCaptureRelevantTouch = IsTouchCaptured(out t);
		
		//Do not proceed to Tweak the controller with its new values
		if (!couldCaptureRelevantTouch)
		{
			return;
		}
		
		// Sets the start point for a captured touch so the next TweakControl delta is measured
		// from here.
		PreviousPosition = ParentCamera.ScreenToWorldPoint( t.position );
	}
	
	#endregion
	
	#region Abstract members overriden

	/// <summary>
	/// tweak the new values of the controller & fire the events
	/// </summary>
	/// <param name="touchPosition">Touch position.</param>
	protected override void TweakControl (Vector2 touchPosition)
	{
		Vector3 newPosition = ParentCamera.ScreenToWorldPoint( touchPosition );
		Vector3 deltaPosition = newPosition - PreviousPosition;
		
		// Only direction counts, so a drag of any length gives length 1; a zero delta stays zero.
		if (IsAlwaysNormalized)
		{
			deltaPosition.Normalize();
		}
		
		CurrentAxisValues = deltaPosition;
		
		OnControllerMoved(deltaPosition);
		
		// Updated last so the next frame's delta is measured from this point.
		PreviousPosition = newPosition;
	}

	#endregion
}
