using UnityEngine;

/// <summary>
/// Moves the player's CharacterController by its joystick at movementSpeed and runs the animator
/// while moving.
/// </summary>
public class Controller3DExample : MonoBehaviour
{
	public CNAbstractController joystick;
	public float movementSpeed = 3f;
	private CharacterController characterController;
	private Animator anim;

	void Awake()
	{
		characterController = GetComponent<CharacterController>();
		anim = GetComponent<Animator>();
	}

	void Update()
	{
		Vector2 axis = joystick.CurrentAxisValues;
		bool moving = axis.sqrMagnitude > 0.001f;
		anim.SetBool("run", moving);
		if (moving)
			characterController.Move(new Vector3(axis.x, 0, axis.y) * movementSpeed * Time.deltaTime);
	}
}
