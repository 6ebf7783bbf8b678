using UnityEngine;

/// <summary>
/// Two-stick scheme: turns the player toward the second joystick's direction.
/// </summary>
public class Controller3DExamplqe : MonoBehaviour
{
	public CNAbstractController joystick;

	void Update()
	{
		Vector2 axis = joystick.CurrentAxisValues;
		if (axis.sqrMagnitude > 0.001f)
			transform.rotation = Quaternion.LookRotation(new Vector3(axis.x, 0, axis.y));
	}
}
