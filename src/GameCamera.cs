/*
 * Each frame the camera eases toward the target's x and z while keeping its own height.
 */
using UnityEngine;

public class GameCamera: MonoBehaviour {
	Vector3 cameraTarget;
	Transform player;
	public Transform target;

	void Update () {
		cameraTarget = new Vector3(target.position.x,transform.position.y,target.position.z);
		transform.position = Vector3.Lerp(transform.position, cameraTarget, Time.deltaTime * 8);
	}
}
